/*
 * Opens a door once the key object has been seen active. OnMouseOver latches HaveKey to true while
 * Key is active and never sets it back, so the key still counts if Key is hidden later. An E press
 * within 1.5 units opens the door and disables this collider. Without the key, it plays the locked
 * animation, the UI hint fade and the locked sound.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour
{
    public float TheDistance;
    public GameObject TheDoor;
    public GameObject UI;
    public GameObject Key;
    public bool HaveKey;
    public GameObject extraCross;
    public AudioSource DoorOpenSound;
    public AudioSource DoorLockedSound;
    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }
    void OnMouseOver()
    {
        if (Key.activeSelf == true)
        {
            HaveKey = true;
        }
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
            if (HaveKey == true)
            {
                //Switch
                GetComponent<BoxCollider>().enabled = false;
                TheDoor.GetComponent<Animation>().Play("DoorOpen");
                DoorOpenSound.Play();
            }
            else
            {
                TheDoor.GetComponent<Animation>().Play("DoorLocked");
                UI.GetComponent<Animation>().Play("UIfade");
                DoorLockedSound.Play();
            }
        }
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
