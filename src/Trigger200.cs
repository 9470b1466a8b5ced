/*
 * On first entry this collider is disabled, TheDoorTrigger is hidden, and TheDoor plays
 * DoorOpen90.
 */
using UnityEngine;

public class Trigger200 : MonoBehaviour
{
    public GameObject TheDoor;
    public GameObject TheDoorTrigger;

    void OnTriggerEnter()
    {
        GetComponent<BoxCollider>().enabled = false;
        TheDoorTrigger.SetActive(false);
        TheDoor.GetComponent<Animation>().Play("DoorOpen90");
    }
}
