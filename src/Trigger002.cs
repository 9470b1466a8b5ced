/*
 * Entering the trigger disables its collider so it fires once, then lights Lamp2 through Lamp8 one
 * after another, 0.4 seconds apart. Lamp8 comes on 2.4 seconds after entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trigger002 : MonoBehaviour
{
    public GameObject Lamp2;
    public GameObject Lamp3;
    public GameObject Lamp4;
    public GameObject Lamp5;
    public GameObject Lamp6;
    public GameObject Lamp7;
    public GameObject Lamp8;

    void OnTriggerEnter()
    {
        GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(Trigger());
    }

    IEnumerator Trigger()
    {
        Lamp2.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        Lamp3.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        Lamp4.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        Lamp5.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        Lamp6.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        Lamp7.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        Lamp8.SetActive(true);
        // This last wait ends the coroutine 2.8 seconds after entry and has no later effect.
        yield return new WaitForSeconds(0.4f);
    }
}
