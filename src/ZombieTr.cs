/*
 * Plays a timed jump scare on trigger entry. The zombie's Animator receives Recognize, the
 * ambience and crying stop, and a mid heartbeat starts. A coroutine then swaps in Zombie1,
 * flickers the light, plays the loud scare, and restores the flashlight and ambience. The fast
 * heartbeat stops 9.7 seconds after entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class ZombieTr : MonoBehaviour
{
    public GameObject Zombie;
    public GameObject Zombie1;
    public GameObject ThePlayer;
    public GameObject Flashlight;
    public GameObject Light;
    public GameObject RedLamb;
    public GameObject Wall;
    public AudioSource AmbienceStop;
    public AudioSource LittleJumpScare;
    public AudioSource LoudJumpScare;
    public AudioSource CryStop;
    public AudioSource HeartbeatMid;
    public AudioSource HeartbeatFast;

    private Animator anim;
    /// <summary>
    /// The name is hashed once so that SetTrigger does not convert the string on every call.
    /// </summary>
    int RecognizeHash = Animator.StringToHash("Recognize");

    void Start()
    {
        // The Animator is cached in Start for OnTriggerEnter to use, so Zombie needs an Animator
        // component.
        anim = Zombie.GetComponent<Animator>();
    }

    void OnTriggerEnter()
    {
        GetComponent<BoxCollider>().enabled = false;
        anim.SetTrigger(RecognizeHash);
        LittleJumpScare.Play();
        Wall.SetActive(false);
        AmbienceStop.Stop();
        CryStop.Stop();
        HeartbeatMid.Play();
        StartCoroutine(Trigger());
    }

    IEnumerator Trigger()
    {
        yield return new WaitForSeconds(2.7f);
        HeartbeatMid.Stop();
        HeartbeatFast.Play();
        Light.GetComponent<Animation>().Play("LightFlickering");
        Zombie.SetActive(false);
        Zombie1.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        LoudJumpScare.Play();
        yield return new WaitForSeconds(1.5f);
        Zombie1.SetActive(false);
        Flashlight.SetActive(true);
        RedLamb.SetActive(false);
        AmbienceStop.Play();
        yield return new WaitForSeconds(5f);
        HeartbeatFast.Stop();
    }
}
