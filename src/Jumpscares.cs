/*
 * Plays one of four timed scare sequences, chosen by C, when any collider enters this trigger. The
 * box collider is disabled just after the coroutine starts, so the trigger fires once while the
 * sequence runs to its end. Each branch shows objects and plays sounds, then hides the objects
 * after fixed waits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Jumpscares : MonoBehaviour
{
    public GameObject FlashLight;
    public GameObject Zombie;
    public GameObject Thing;
    public GameObject Thing2;
    public GameObject Spider;
    public GameObject ZombieShadow;
    public AudioSource Laugh;
    public AudioSource Laugh2;
    public AudioSource NoiceHorrific;
    public AudioSource Scare;
    public AudioSource Scare3;
    public AudioSource FX01;
    public int C;

    void OnTriggerEnter()
    {
        StartCoroutine(Trigger());
        GetComponent<BoxCollider>().enabled = false;
    }

    IEnumerator Trigger()
    {
        if (C == 0)
        {
            Zombie.SetActive(true);
            yield return new WaitForSeconds(1);
            FX01.Play();
            yield return new WaitForSeconds(3);
            Zombie.SetActive(false);
        }
        else if (C == 1)
        {
            Thing.SetActive(true);
            Laugh.Play();
            yield return new WaitForSeconds(2);
            Thing.SetActive(false);
            Thing2.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            Laugh2.Play();
        }
        else if (C == 2)
        {
            // This is the longest branch. The spider and noise start at 0 s and the shadow appears
            // at 3 s. FlashLight then goes off at 13 s, on at 13.5 s and off at 14 s. At 14.5 s
            // the scare plays, the shadow hides and FlashLight returns. The spider is hidden at 15
            // s.
            Spider.SetActive(true);
            NoiceHorrific.Play();
            yield return new WaitForSeconds(3);
            ZombieShadow.SetActive(true);
            yield return new WaitForSeconds(10);
            FlashLight.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            FlashLight.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            FlashLight.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            Scare.Play();
            ZombieShadow.SetActive(false);
            FlashLight.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            Spider.SetActive(false);
        }
        else if (C == 3)
        {
            Scare3.Play();
            ZombieShadow.SetActive(true);
            yield return new WaitForSeconds(2);
            ZombieShadow.SetActive(false);
        }
    }
}
