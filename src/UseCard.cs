/*
 * Lets the player use a held card on this object. While the cursor is over it within one unit,
 * extraCross is shown. Pressing E while HaveCard is active plays the card animation, and 2.3
 * seconds later the door opens, Trigger is enabled and both sounds play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UseCard : MonoBehaviour
{
    public float TheDistance;
    public GameObject extraCross;
    public GameObject Card;
    public GameObject Card1;
    public GameObject HaveCard;
    public GameObject Door;
    public GameObject Trigger;
    public AudioSource PositiveSound;
    public AudioSource DoorOpen;

    void Update()
    {

        // The distance is copied from PlayersCasting every frame, so OnMouseOver compares against
        // the current reading.
        TheDistance = PlayersCasting.DistanceFromTarget;

    }

    void OnMouseOver()
    {
        if (TheDistance <= 1f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1f && HaveCard.activeSelf)
        {
            GetComponent<BoxCollider>().enabled = false;
            extraCross.SetActive(false);
            Card1.SetActive(true);
            Card.GetComponent<Animation>().Play("CardUse");
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2.3f);
        PositiveSound.Play();
        Door.GetComponent<Animation>().Play("OpenDoorLast");
        Trigger.SetActive(true);
        DoorOpen.Play();
    }

    void OnMouseExit()
    {
        // The crosshair is hidden whenever the cursor leaves, regardless of distance.
        extraCross.SetActive(false);
    }
}
