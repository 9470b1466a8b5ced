/*
 * On first entry the collider is disabled, TheLight plays LightBlow, and Ambience and FlickerLight
 * start. 4.25 seconds later TheLight is deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trigger003 : MonoBehaviour
{
    public GameObject TheLight;

    public AudioSource FlickerLight;
    public AudioSource Ambience;

    void OnTriggerEnter()
    {
        GetComponent<BoxCollider>().enabled = false;
        StartCoroutine(Trigger());
    }

    IEnumerator Trigger()
    {
        TheLight.GetComponent<Animation>().Play("LightBlow");

       
        Ambience.Play();
        FlickerLight.Play();

        yield return new WaitForSeconds(4.25f);

        TheLight.SetActive(false);
    }
}
