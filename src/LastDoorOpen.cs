/*
 * Opens the last door on one E press within 1.5 units, playing OpenLastDoor and its sound. The
 * collider is disabled first, which stops further mouse events, so the door opens only once.
 */
using UnityEngine;

public class LastDoorOpen : MonoBehaviour
{
    public float TheDistance;
    public GameObject Door;
    public GameObject extraCross;
    public AudioSource DoorOpen;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }
    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1.5f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.5f)
        {
            //Switch
            GetComponent<BoxCollider>().enabled = false;
            Door.GetComponent<Animation>().Play("OpenLastDoor");
            DoorOpen.Play();
        }
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
