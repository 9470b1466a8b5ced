/*
 * Moves a bed in two stages on two E presses within 1.0 units. Counter starts at 1 and advances
 * only on the first stage. The second stage plays BedMove2 and Slide2 and activates the key
 * trigger. Wait switches this collider off for 2.2 seconds, so a second press cannot land while
 * the first move is still playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BedTrigger : MonoBehaviour
{
    public float TheDistance;
    public GameObject Bed;
    public GameObject extraCross;
    public GameObject Keytrigger;
    public AudioSource Slide1;
    public AudioSource Slide2;
    public int Counter = 1;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1.0f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.0f)
        {
            if (Counter == 1)
            {
                //Switch
                Bed.GetComponent<Animation>().Play("BedMove");
                Slide1.Play();
                StartCoroutine(Wait());
                Counter = Counter + 1;
            }
            else if (Counter == 2)
            {
                Bed.GetComponent<Animation>().Play("BedMove2");
                Slide2.Play();
                Keytrigger.SetActive(true);
                // After the second move the collider stays off, so no later press reaches this
                // script.
                GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
    IEnumerator Wait()
    {
        GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(2.2f);
        GetComponent<BoxCollider>().enabled = true;
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
