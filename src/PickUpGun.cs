/*
 * Pressing E within 1 unit picks up the gun. It hides the flashlight and chain cutter, disables
 * PlayerChangeItem, plays Wind and starts a timed sequence. One second later Lights go off. Two
 * seconds after that RGun, Fireplace and Monstro appear and FGun is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PickUpGun : MonoBehaviour
{
    public float TheDistance;

    public GameObject RGun;
    public GameObject FGun;
    public GameObject FlashLight;
    public GameObject ChainCutter;
    public GameObject Fireplace;
    public GameObject extraCross;
    public GameObject Lights;
    public GameObject Monstro;
    public AudioSource Wind;


    // Update is called once per frame
    void Update()
    {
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
        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1f)
        {

            extraCross.SetActive(false);

            GetComponent<BoxCollider>().enabled = false;
            FlashLight.SetActive(false);
            ChainCutter.SetActive(false);

            // Disabling this script stops its Update, so pressing Q no longer swaps items.
            GameObject.Find("FPSController").GetComponent<PlayerChangeItem>().enabled = false;

            Wind.Play();
            StartCoroutine(Trigger());
        }
    }
    
    IEnumerator Trigger()
    {
        yield return new WaitForSeconds(1);
        Lights.SetActive(false);

        // RGun appears three seconds after the E press in total.
        yield return new WaitForSeconds(2);
        
        RGun.SetActive(true);
        Fireplace.SetActive(true);
        FGun.SetActive(false);
        Monstro.SetActive(true);
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
