/*
 * Pressing E within 1 unit picks up the flashlight. The collider is disabled so this runs once,
 * RFlashlight replaces FFlashlight, and FlashlightImage is shown. extraCross follows the same
 * range test on every frame the cursor is over the object.
 */
using UnityEngine;

public class PickUpFlashlight : MonoBehaviour
{
    public float TheDistance;

    public GameObject RFlashlight;
    public GameObject FFlashlight;
    public GameObject extraCross;
    public GameObject FlashlightImage;
 

    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        if (TheDistance <= 1f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }
        if(Input.GetKeyDown(KeyCode.E) && TheDistance <= 1f)
        {
            GetComponent<BoxCollider>().enabled = false;
            extraCross.SetActive(false);

            RFlashlight.SetActive(true);
            FFlashlight.SetActive(false);

            FlashlightImage.SetActive(true);
        }
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
