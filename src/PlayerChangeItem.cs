/*
 * Each Q press cycles the held item from cutter to flashlight to empty hands and back to the
 * cutter, keeping the matching HUD images in step. The current state is read from which of Cutter
 * and FlashLight is active, so the cycle continues from whatever state other scripts left.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class PlayerChangeItem : MonoBehaviour
{
    public GameObject FlashLight;
    public GameObject Cutter;

    public GameObject FlashlightImageOff;
    public GameObject FlashlightImageOn;
    public GameObject CutterImage;

    public GameObject Light;

    public GameObject Player;

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Q))
        {
            if(Cutter.activeSelf)
            {
                Cutter.SetActive(false);
                FlashLight.SetActive(true);
                // The flashlight returns with Light off and the off image shown, so it starts
                // unlit.
                Light.SetActive(false);

                FlashlightImageOff.SetActive(true);
                CutterImage.SetActive(false);
            }
            else if(FlashLight.activeSelf)
            {
                Cutter.SetActive(false);
                FlashLight.SetActive(false);

                FlashlightImageOff.SetActive(false);
                FlashlightImageOn.SetActive(false);
                CutterImage.SetActive(false);
            }
            else
            {
                Cutter.SetActive(true);
                FlashLight.SetActive(false);

                FlashlightImageOff.SetActive(false);
                FlashlightImageOn.SetActive(false);
                CutterImage.SetActive(true);
            }
        }
    }
}
