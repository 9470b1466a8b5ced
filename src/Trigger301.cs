/*
 * Runs a one-shot scripted sequence when anything enters this trigger. It freezes player movement,
 * closes the door and turns off the lights, then a coroutine briefly shows Monstro and both
 * candles, fades the screen and enables LastRoom. Control returns to the player after 2.5 seconds,
 * before the flash and the fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
public class Trigger301 : MonoBehaviour
{
    public AudioSource CloseDoor;
    public GameObject Door;
    public GameObject Lights;
    public GameObject Monstro;
    public GameObject Candle1;
    public GameObject Candle2;
    public GameObject player;
    public GameObject Candle2Light;
    public GameObject LastRoom;
    public GameObject UI;
    public AudioSource Chopin;

    void OnTriggerEnter()
    {
        // The collider is disabled first so that a second entry cannot restart the sequence.
        GetComponent<BoxCollider>().enabled = false;
        player.GetComponent<FirstPersonController>().enabled = false;
        Door.GetComponent<Animation>().Play("LastDoorClose");
        CloseDoor.Play();
        Lights.SetActive(false);
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(2.5f);
        Chopin.GetComponent<Animation>().Play("Chopin");
        player.GetComponent<FirstPersonController>().enabled = true;
        Monstro.SetActive(true);
        Candle1.SetActive(true);
        Candle2.SetActive(true);
        // Monstro and the candles stay visible for one second before being hidden again.
        yield return new WaitForSeconds(1.0f);
        Candle1.SetActive(false);
        Candle2.SetActive(false);
        Monstro.SetActive(false);
        yield return new WaitForSeconds(0.7f);
        UI.GetComponent<Animation>().Play("FadeScreen");
        LastRoom.SetActive(true);
    }
}
