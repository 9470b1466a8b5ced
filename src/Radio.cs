/*
 * Pressing E within 1 unit toggles the radio. When Open is true it pauses Chopin. Otherwise it
 * runs OpenRadio, which plays RadioOp for 1.3 seconds before resuming Chopin. Open is public and
 * is read by Papers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Radio : MonoBehaviour
{
    public float TheDistance;
    public bool Open = true;

    public GameObject extraCross;
    public AudioSource RadioOp;
    public AudioSource Chopin;

    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        if (TheDistance <= 1)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if(Input.GetKeyDown(KeyCode.E) && TheDistance <= 1)
        {
            GetComponent<BoxCollider>().enabled = false;

            if(Open == true)
            {
                Chopin.Pause();
                Open = false;
            }
            else
            {
                StartCoroutine(OpenRadio());
                // Open flips at once, before OpenRadio has reached Chopin.Play.
                Open = true;
            }

            // The collider stays off for two seconds after each press, which blocks a new toggle
            // until Wait re-enables it.
            StartCoroutine(Wait());
        }
    }

    IEnumerator OpenRadio()
    {
        RadioOp.Play();
        yield return new WaitForSeconds(1.3f);
        RadioOp.Pause();
        Chopin.Play();
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2);
        GetComponent<BoxCollider>().enabled = true;
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
