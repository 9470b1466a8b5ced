/*
 * Opens a box on an E press within 1 unit, but only while the chain-cutter object is active;
 * otherwise the UI hint fades in. Opening disables this collider, shows the fuse and the bath
 * zombie trigger, and plays BoxOpen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenBox : MonoBehaviour
{

    public float TheDistance;
    public GameObject Box;
    public GameObject Fuse;
    public GameObject BathZombieTrigger;
    public GameObject ChainCutter;
    public GameObject Collider;
    public GameObject extraCross;
public GameObject UI;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }
    


        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1f)
        {
            if (ChainCutter.activeSelf == true)
            {
                //Switch
                GetComponent<BoxCollider>().enabled = false;
                extraCross.SetActive(false);
                Fuse.SetActive(true);
                BathZombieTrigger.SetActive(true);
                Box.GetComponent<Animation>().Play("BoxOpen");
                StartCoroutine(Wait());
            }
            else
            {
UI.GetComponent<Animation>().Play("UIfade");
            }
       
        }
    }
    /// <summary>
    /// Collider becomes active 1.5 seconds after the press, while BoxOpen is already under way.
    /// </summary>
    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1.5f);
        Collider.SetActive(true);
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
