/*
 * Opens a door only after the chain is cut. Update copies the distance and the CutChain flag every
 * frame. An E press within 1.5 units then plays DoorOpen90 and disables this collider, or plays
 * the locked animation and sound while the flag is false.
 */
using UnityEngine;

public class DoorLocked : MonoBehaviour
{

    public float TheDistance;
    public GameObject TheDoor;
    public GameObject extraCross;
    public AudioSource DoorLockedSound;
    public AudioSource DoorOpenSound;
    public bool chain;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;

        // Needs an active object named Cut with a CutChain component; the lookup repeats every
        // frame.
        chain = GameObject.Find("Cut").GetComponent<CutChain>().ChainCut;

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
            if (chain == true)
            {
                GetComponent<BoxCollider>().enabled = false;
                TheDoor.GetComponent<Animation>().Play("DoorOpen90");
                DoorOpenSound.Play();
            }
            else
            {
                //Switch
                TheDoor.GetComponent<Animation>().Play("DoorLocked90");

                DoorLockedSound.Play();
            }
        }
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
