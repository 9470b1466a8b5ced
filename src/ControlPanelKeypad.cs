/*
 * Builds an entry code from button presses, appending each digit to the Ans text and comparing the
 * whole text to a fixed string after every press. A match plays the confirm sound and door
 * animation, closes the UI, and re-enables the first-person controller. It also relocks the cursor
 * and swaps the Locked and Open indicators. Escape in Update closes the UI without opening
 * anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlPanelKeypad : MonoBehaviour
{

    public GameObject UI;
    public AudioSource buttonclick;
    public AudioSource Positive;
    public AudioSource SlideDoor;
    public GameObject Door;
    public GameObject extraCross;
    public GameObject Locked;
    public GameObject Open;
    public GameObject player;
    public GameObject Trigger;

    [SerializeField]
    private Text Ans;

    private int c = 0;

    /// <summary>
    /// number is the digit of the pressed button; c counts digits entered since the last clear.
    /// </summary>
    public void Number(int number)
    {
        {

            Ans.text += number.ToString();
            c = c + 1;

            if (Ans.text == "070301")
            {
                Positive.Play();
                Door.GetComponent<Animation>().Play("ControlPanel");
                SlideDoor.Play();
                UI.SetActive(false);
                player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = true;
                Cursor.visible = false;
                Cursor.lockState = CursorLockMode.Locked;
                Trigger.SetActive(false);
                Open.SetActive(true);
                Locked.SetActive(false);
                extraCross.SetActive(false);
            }

            // Presses one to six click; the seventh makes c 7, which wipes the text and resets c
            // to 0 instead.
            if (c < 7)
            {
                buttonclick.Play();
            }
            else
            {
                Ans.text = null;
                c = 0;
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            UI.SetActive(false);
            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().enabled = true;
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
            extraCross.SetActive(false);
        }
    }
}
