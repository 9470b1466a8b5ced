/*
 * Toggles the light with F, but only while the FlashLight object is active. Update first rereads
 * LightON from the light's active state, so the toggle stays correct even if Light is switched by
 * something else. Each toggle plays the click and swaps the on and off icons.
 */
using UnityEngine;

public class Flashlight : MonoBehaviour
{
    bool LightON;
    public GameObject Light;
    public GameObject FlashLight;
    public AudioSource FlashLigthClick;

    public GameObject FlashlightImageOff;
    public GameObject FlashlightImageOn;

    // Update is called once per frame
    void Update()
    {
        if (Light.activeSelf == true)
        {
            LightON = true;
        }
        else
        {
            LightON = false;
        }

        if (FlashLight.activeSelf == true && Input.GetKeyDown(KeyCode.F))
        {
            FlashLigthClick.Play();
            if (LightON == true)
            {
FlashlightImageOff.SetActive(true);
FlashlightImageOn.SetActive(false);
           
                Light.SetActive(false);
                LightON = false;
            }
            else
            {
                FlashlightImageOn.SetActive(true);
FlashlightImageOff.SetActive(false);
                Light.SetActive(true);
                LightON = true;
            }

        }
    }
}
