/*
 * Plays a one-shot door slam: the sound starts immediately, the door animation follows one second
 * later, and Alight turns off 0.2 seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class aTrigger : MonoBehaviour
{

    public GameObject TheDoor;
    public GameObject Alight;
    public AudioSource DoorSlam;

    void OnTriggerEnter()
    {
        GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(Trigger());
    }

    IEnumerator Trigger()
    {
        DoorSlam.Play();
        yield return new WaitForSeconds(1f);
        TheDoor.GetComponent<Animation>().Play("DoorSlamClose");
        yield return new WaitForSeconds(0.2f);
        Alight.SetActive(false);
    }
}
