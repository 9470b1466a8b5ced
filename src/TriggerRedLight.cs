/*
 * Entering this trigger blacks out every listed lamp and the flashlight, shows the wall and
 * Cutter, and starts the ambience. Three seconds later only Lamp8 comes back on, its sound object
 * is switched off, and the zombie and ZombieTr are enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TriggerRedLight : MonoBehaviour
{
    public GameObject Lamp3;
    public GameObject Lamp4;
    public GameObject Lamp5;
    public GameObject Lamp6;
    public GameObject Lamp7;
    public GameObject Lamp8;
    public GameObject Lamp1;
    public GameObject FlashLight;
    public GameObject Zombie;
    public GameObject Lamp8Sound;
    public GameObject ZombieTr;
    public GameObject Cutter;
    public AudioSource Ambience;
    public GameObject wall;

    void OnTriggerEnter()
    {
        // Turning the collider off makes the blackout run only once.
        GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(Trigger());
    }

    IEnumerator Trigger()
    {
        wall.SetActive(true);
        Cutter.SetActive(true);
        Lamp3.SetActive(false);
        Lamp4.SetActive(false);
        Lamp5.SetActive(false);
        Lamp6.SetActive(false);
        Lamp7.SetActive(false);
        Lamp8.SetActive(false);
        Lamp1.SetActive(false);
        FlashLight.SetActive(false);
        Ambience.Play();
        yield return new WaitForSeconds(3f);
        Lamp8.SetActive(true);
        Lamp8Sound.SetActive(false); 
        Zombie.SetActive(true);
        ZombieTr.SetActive(true);
    }
}
