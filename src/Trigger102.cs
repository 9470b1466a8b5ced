/*
 * Each entry starts a coroutine that deactivates lights seven seconds later; the collider stays
 * enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Trigger102 : MonoBehaviour
{
    public GameObject lights;

    void OnTriggerEnter()
    {
        StartCoroutine(Trigger());
    }

    IEnumerator Trigger()
    {
        yield return new WaitForSeconds(7);
        lights.SetActive(false);
    }
}
