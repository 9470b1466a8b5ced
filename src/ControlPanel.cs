/*
 * On an E press within 1.8 units, opens the keypad UI. It disables the first-person controller and
 * frees the cursor so the keypad buttons can be clicked. ControlPanelKeypad restores the
 * controller and the cursor lock on Escape or on the correct code.
 */
using UnityEngine;

public class ControlPanel : MonoBehaviour
{
    public GameObject extraCross;
    public float TheDistance;
    public GameObject UI;
    public GameObject player;
    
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
            UI.SetActive(true);
            // With the controller off, mouse movement no longer turns the view while the cursor is
            // free.
            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = false;

            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;

            
        }
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
