/*
 * Plays a locked-door animation, sound and UI fade on each E press within 1.5 units while the key
 * object is inactive. C tracks the door's stage. The door opens only when C is 3 and the key
 * object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AlwaysLocked : MonoBehaviour {

    public float TheDistance;
    public GameObject TheDoor;
    public GameObject HaveKey;
    public GameObject Trigger200;
    public GameObject WheelChairPR;
    public GameObject WheelChairAf;
    public GameObject Paper;
    public GameObject extraCross;
    public GameObject UI;
    public AudioSource DoorLockedSound;
    public AudioSource MetalBars;
    public AudioSource DoorOpen;

    public int C;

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
            if (HaveKey.activeSelf == false)
            {
                //Switch
                TheDoor.GetComponent<Animation>().Play("DoorLocked90");
                DoorLockedSound.Play();
                UI.GetComponent<Animation>().Play("UIfade");
            }

            // The first press runs this block once: it swaps the wheelchair objects, shows the
            // paper and Trigger200, and plays the metal bars a second later. It then returns, so
            // the open check below is skipped on that frame, and C becomes 1.
            if (C == 0)
            {
                WheelChairPR.SetActive(false);
                WheelChairAf.SetActive(true);
                Paper.SetActive(true);
                Trigger200.SetActive(true);
                StartCoroutine(Trigger());
                C = C + 1;
                return;
            }
 
                if (C == 3 && HaveKey.activeSelf == true)
                {
                    // Turning off the collider stops further mouse events on this object, so the
                    // open branch cannot run twice.
                    GetComponent<BoxCollider>().enabled = false;
                    TheDoor.GetComponent<Animation>().Play("DoorOpen90");
                    DoorOpen.Play();
                }
        }
    }
    IEnumerator Trigger()
    {
        yield return new WaitForSeconds(1f);
        MetalBars.Play();
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
