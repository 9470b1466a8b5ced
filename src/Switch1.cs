/*
 * Pressing E within 1.8 units pulls this lever: it disables the collider, switches myLight1 off,
 * turns myLight2, myLight3 and Siren on, and starts Trigger. Trigger then runs a timed sequence:
 * at 0.7 s the door closes and ZombieScream starts, and at 4.7 s ZombieHitDoor appears. At 19.7 s
 * the SirenSound animation plays, and at 20.7 s DeathTrigger is enabled. At 21.7 s all lights go
 * out and the hitting sound fades, and at 24.7 s ZombieHitDoor is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Switch1 : MonoBehaviour
{
    public float TheDistance;

    public GameObject myLight2;
    public GameObject extraCross;
    public GameObject myLight1;
    public GameObject myLight3;
    public GameObject Lever;
    public GameObject Siren;
    public GameObject SirenDoor;
    public GameObject Door;
    public GameObject AllLights;
    public GameObject ZombieScream;
    public GameObject ZombieHitDoor;
    public GameObject DeathTrigger;
    public AudioSource SirenSound;

    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        if (TheDistance <= 1.8)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.8)
        {
            GetComponent<BoxCollider>().enabled = false;
            extraCross.SetActive(false);

            StartCoroutine(Trigger());

            Lever.GetComponent<Animation>().Play("Lever");

            myLight2.SetActive(true);
            myLight3.SetActive(true);
            Siren.SetActive(true);
            myLight1.SetActive(false);
        }
    }

    IEnumerator Trigger()
    {
        // The steps before the first yield run immediately inside StartCoroutine, before the light
        // changes in OnMouseOver that follow it.
        Lever.GetComponent<Animation>().Play("Lever");
        yield return new WaitForSeconds(0.7f);
        Door.GetComponent<Animation>().Play("SirenDoorClose");
        ZombieScream.SetActive(true);
        myLight2.SetActive(true);
        myLight3.SetActive(true);
        myLight1.SetActive(false);
        SirenDoor.GetComponent<Animation>().Play("SirenDoor");
        yield return new WaitForSeconds(4);
        ZombieHitDoor.SetActive(true);
        yield return new WaitForSeconds(15);


        // The siren sound is driven through an Animation on the SirenSound object, not by calling
        // Play on the AudioSource.
        SirenSound.GetComponent<Animation>().Play("SirenSound");
        
        yield return new WaitForSeconds(1);
        DeathTrigger.SetActive(true);
        yield return new WaitForSeconds(1);

        AllLights.SetActive(false);
        ZombieScream.SetActive(false);
        ZombieHitDoor.GetComponent<Animation>().Play("SoundFade");

        yield return new WaitForSeconds(3);
        ZombieHitDoor.SetActive(false);
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
