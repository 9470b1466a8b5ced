/*
 * Pressing E within 1.8 units picks up the cutter. It shows RCutter and Switch and hides FCutter
 * and all three flashlight objects. It also turns on the PlayerChangeItem script on the object
 * named FPSController, so Q switches items from then on.
 */
using UnityEngine;

public class PickUpCutter : MonoBehaviour
{
    public float TheDistance;

    public GameObject RCutter;
    public GameObject FCutter;
    public GameObject FlashLight;
    public GameObject extraCross;
    public GameObject FlashLightOn;
    public GameObject FlashLightOff;
    public GameObject Switch;
    public GameObject Player;


    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        if (TheDistance <= 1.8f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }
        if(Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.8f)
        {
            GetComponent<BoxCollider>().enabled = false;

            extraCross.SetActive(false);

            RCutter.SetActive(true);
            Switch.SetActive(true);
            FCutter.SetActive(false);

            FlashLight.SetActive(false);
            FlashLightOn.SetActive(false);
            FlashLightOff.SetActive(false);

            // The object is looked up by name at pickup time; if none is named FPSController, Find
            // returns null and this line throws.
            GameObject.Find("FPSController").GetComponent<PlayerChangeItem>().enabled = true;
        }
    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
