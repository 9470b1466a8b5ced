/*
 * On an E press within 1.5 units, disables this collider and plays ChainCut on the door, then
 * plays DoorOpen90 on the same door two seconds later. The crosshair shows only within that range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DoorWithChain : MonoBehaviour
{
    public GameObject Door;
    public float TheDistance;
    public GameObject extraCross;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1.5f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.5f)
        {
            //Switch
            GetComponent<BoxCollider>().enabled = false;
            // The two-second delay lets ChainCut run before DoorOpen90 starts on the same
            // Animation component.
            Door.GetComponent<Animation>().Play("ChainCut");
            StartCoroutine(Trigger());
   
        }
    }
    IEnumerator Trigger()
    {
        yield return new WaitForSeconds(2);
        Door.GetComponent<Animation>().Play("DoorOpen90");
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
