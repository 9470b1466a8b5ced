/*
 * On the first trigger entry this collider is disabled so the event fires once, MonstroPre is
 * swapped for Monstro, and AmbientFx1 plays.
 */
using UnityEngine;

public class LastTrigger : MonoBehaviour
{
    public GameObject Monstro;
    public GameObject MonstroPre;
    public AudioSource AmbientFx1;

    void OnTriggerEnter()
    {
        GetComponent<BoxCollider>().enabled = false;
        Monstro.SetActive(true);
        MonstroPre.SetActive(false);

        AmbientFx1.Play();
    }
}
