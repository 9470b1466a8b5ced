/*
 * Three seconds after entry it hides FlashLightOn, DoorWays and Door and freezes the
 * FirstPersonController. 1.5 seconds later the flashlight, the controller and DoorWays come back,
 * while Door stays hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class Trigger104 : MonoBehaviour
{
    public GameObject Door;
    public GameObject DoorWays;
    public GameObject FlashLightOn;
    public GameObject Player;

    void OnTriggerEnter()
    {
        StartCoroutine(Trigger());
        // The collider is disabled right after the coroutine starts, so the sequence runs once.
        GetComponent<BoxCollider>().enabled = false;
    }

    IEnumerator Trigger()
    {
        yield return new WaitForSeconds(3);
        FlashLightOn.SetActive(false);
        DoorWays.SetActive(false);
        Door.SetActive(false);
        Player.GetComponent<FirstPersonController>().enabled = false;

        yield return new WaitForSeconds(1.5f);

        FlashLightOn.SetActive(true);
        Player.GetComponent<FirstPersonController>().enabled = true;
        DoorWays.SetActive(true);
    }
}
