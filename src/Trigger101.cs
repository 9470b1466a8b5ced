/*
 * Fires only if FlashLight is active on entry. Otherwise the collider stays enabled, so a later
 * entry with the light on can still fire it.
 */
using UnityEngine;

public class Trigger101 : MonoBehaviour
{
    public GameObject TriggerRedHall;
    public GameObject RedHallLight;
    public GameObject FlashLight;
    public AudioSource Ambience;

    void OnTriggerEnter()
    {
        if (FlashLight.activeSelf)
        {
            GetComponent<BoxCollider>().enabled = false;

            Ambience.Play();

            TriggerRedHall.SetActive(true);
            RedHallLight.SetActive(true);
        }
        
    }
}
