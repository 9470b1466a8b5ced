/*
 * Cuts the chain on an E press within 1.5 units, but only while the chain-cutter object is active;
 * otherwise the UI hint fades in. The public ChainCut flag set here is what DoorLocked reads each
 * frame.
 */
using UnityEngine;

public class CutChain : MonoBehaviour
{
    public float TheDistance;
    public GameObject extraCross;
    public GameObject Chain;
    public GameObject ChainCutter;
    public GameObject UI;
    public bool ChainCut;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }
    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1.5)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.5f)
        {
            if (ChainCutter.activeSelf == true)
            {
                // Disabling the collider ends mouse events here, so the cut happens once.
                GetComponent<BoxCollider>().enabled = false;
                Chain.GetComponent<Animation>().Play("ChainCut");
                ChainCut = true;
            }
            else
            {
                UI.GetComponent<Animation>().Play("UIfade");
            }
            //Switch
        }
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
