/*
 * On first entry this collider is disabled, and Wall and Trigger are shown.
 */
using UnityEngine;

public class Trigger103 : MonoBehaviour
{
    public GameObject Wall;
    public GameObject Trigger;

    void OnTriggerEnter()
    {
        GetComponent<BoxCollider>().enabled = false;
        Wall.SetActive(true);
        Trigger.SetActive(true);
    }
}
