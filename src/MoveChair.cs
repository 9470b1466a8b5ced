/*
 * Pressing E within 1.8 units plays one of three chair animations, chosen by the inspector value
 * C, but only while Light is active. If Light is inactive, it plays the UIfade animation on UI
 * instead. When C is 0 it also starts the Pause coroutine, which shows Fuse one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveChair : MonoBehaviour
{
    public float TheDistance;

    public GameObject extraCross;
    public GameObject Chair;
    public GameObject Light;
    public GameObject UI;
    public GameObject Fuse;
    public int C;

    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        if (TheDistance <= 1.8)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.8)
        {
            // With Light inactive the collider stays enabled, so the player can retry once the
            // light is on.
            if (Light.activeSelf)
            {
                // C values other than 0, 1 or 2 do nothing and leave the collider enabled.
                if (C == 0)
                {
                    Chair.GetComponent<Animation>().Play("ChairMove");
                    GetComponent<BoxCollider>().enabled = false;
                    StartCoroutine(Pause());
                }
                else if (C == 1)
                {
                    Chair.GetComponent<Animation>().Play("ChairMove2");
                    GetComponent<BoxCollider>().enabled = false;
                }
                else if (C == 2)
                {
                    Chair.GetComponent<Animation>().Play("ChairMove3");
                    GetComponent<BoxCollider>().enabled = false;
                }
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

    IEnumerator Pause()
    {
        yield return new WaitForSeconds(1);
        Fuse.SetActive(true);
    }
}
