/*
 * Toggles a light with E within 1.8 units while C is 1, alternating OpenLight and CloseLight and
 * tracking the state in IsOpen. Any other value of C only fades in the UI hint. Nothing in this
 * class changes C, so the switch works only after C is set to 1 from outside it.
 */
using UnityEngine;

public class OpenLights : MonoBehaviour
{
    public float TheDistance;
    public bool IsOpen;
    public GameObject Light;
    public GameObject extraCross;
    public GameObject UI;
    public int C;


    // Update is called once per frame
    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1.8f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.8f)
        {
            //Switch

            if (C == 1)
            {
            if (IsOpen == false)
            {
                //Switch
                Light.GetComponent<Animation>().Play("OpenLight");
                IsOpen = true;
            }
            else
            {

                IsOpen = false;
                Light.GetComponent<Animation>().Play("CloseLight");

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

}
