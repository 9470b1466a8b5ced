/*
 * Casts a forward ray each frame and stores the hit distance in the static DistanceFromTarget that
 * interaction scripts read; a miss keeps the last value.
 */
using UnityEngine;

public class PlayersCasting : MonoBehaviour
{

    public static float DistanceFromTarget;
    public float ToTarget;

    void Update()
    {
        RaycastHit Hit;
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out Hit))
        {
            ToTarget = Hit.distance;
            DistanceFromTarget = ToTarget;
        }
    }
}
