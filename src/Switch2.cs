/*
 * Pressing E within 1.8 units pulls this lever: it plays the Lever animation and starts a timed
 * sequence. El and ElS1 start at once. At 8.5 s the flashlight plays FlashLightDie and ExitLight
 * comes on. At 10.5 s MonsterBehindTheDoor appears with ElS2. At 15.5 s the door opens, BathLight
 * comes on, El is hidden and Switch replaces Switch1. At 21.5 s the monster is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Switch2 : MonoBehaviour
{
    public float TheDistance;

    public GameObject ExitLight;
    public GameObject Lever;
    public GameObject Flashlight;
    public GameObject extraCross;
    public GameObject El;
    public GameObject BathLight;
    public GameObject Switch;
    public GameObject Switch1;
    public GameObject Door;
    public GameObject MonsterBehindTheDoor;
    public AudioSource ElS1;
    public AudioSource ElS2;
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
            // The collider is disabled first, so a second E press cannot start an overlapping
            // sequence.
            GetComponent<BoxCollider>().enabled = false;
            extraCross.SetActive(false);

            Lever.GetComponent<Animation>().Play("Lever");
            StartCoroutine(Trigger());
        }
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }

    IEnumerator Trigger()
    {
        El.SetActive(true);
        ElS1.Play();
        yield return new WaitForSeconds(8.5f);
        Flashlight.GetComponent<Animation>().Play("FlashLightDie");
        ExitLight.SetActive(true);
        yield return new WaitForSeconds(2);
        MonsterBehindTheDoor.SetActive(true);
        ElS2.Play();
        yield return new WaitForSeconds(5);
        Door.GetComponent<Animation>().Play("ButtonDoor");
        BathLight.SetActive(true);
        El.SetActive(false);
        Switch.SetActive(true);
        Switch1.SetActive(false);
        yield return new WaitForSeconds(6);
        MonsterBehindTheDoor.SetActive(false);
    }
}
