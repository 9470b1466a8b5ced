/*
 * Pressing E within 2 units picks up one of two fuses. It hides Fuse, then shows HaveFuse1 when C
 * is 1 or HaveFuse2 for any other C.
 */
using UnityEngine;

public class PickUpFuse : MonoBehaviour
{
    public float TheDistance;

    public GameObject extraCross;
    public GameObject Fuse;
    public GameObject HaveFuse2;
    public GameObject HaveFuse1;
    public GameObject Clown;
    public AudioSource Laugh;
    public int C;

    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        
        if (TheDistance <= 2)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 2)
        {
            GetComponent<BoxCollider>().enabled = false;

            extraCross.SetActive(false);
            Fuse.SetActive(false);
          
            // PutFuses needs both HaveFuse1 and HaveFuse2 active, which takes one instance with C
            // of 1 and another with a different value.
            if(C == 1)
            {
                HaveFuse1.SetActive(true);
            }
            else
            {
                HaveFuse2.SetActive(true);
            }
        }

    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
