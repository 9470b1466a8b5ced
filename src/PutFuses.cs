/*
 * Pressing E within 1.5 units installs the fuses, but only when both HaveFuse1 and HaveFuse2 are
 * active. Installing shows Numbers, plays the PinkLight animation on Light, starts Chopin and
 * stops PreAmbience. Without both fuses it plays UIfade on UI instead.
 */
using UnityEngine;

public class PutFuses : MonoBehaviour
{
    public float TheDistance;

    public GameObject extraCross;
    public GameObject Numbers;
    public GameObject Light;
    public GameObject HaveFuse2;
    public GameObject HaveFuse1;
    public GameObject UI;
    public AudioSource Chopin;
    public AudioSource PreAmbience;

    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }
    void OnMouseOver()
    {
        if (TheDistance <= 1.5)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.5)
        {
            if(HaveFuse1.activeSelf && HaveFuse2.activeSelf)
            {
                // The collider is disabled only on success, so a failed attempt can be retried
                // after collecting the fuses.
                GetComponent<BoxCollider>().enabled = false;
                extraCross.SetActive(false);

                Numbers.SetActive(true);
                Light.GetComponent<Animation>().Play("PinkLight");
                Chopin.Play();
                PreAmbience.Stop();
            }
            else
            {
                UI.GetComponent<Animation>().Play("UIfade");
            }
        }

    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
