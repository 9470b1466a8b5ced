/*
 * Toggles a pause menu with P. Pause shows the menu, frees the cursor, and stops time and audio;
 * Resume reverses each of those steps. GameIsPause is static, so other scripts can read the pause
 * state.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public static bool GameIsPause = false;

    public GameObject pauseMenuUI;
    public GameObject player;
    // Whether Pause found the controller on; an open note or keypad may have turned it off.
    private bool ControllerWasOn;

    private void Update()
    {

        if(Input.GetKeyDown(KeyCode.P))
        {
            if (GameIsPause)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        if (ControllerWasOn)
        {
            player.GetComponent<FirstPersonController>().enabled = true;
        }
        // Resume always hides and relocks the cursor, whatever its state was before pausing.
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        Time.timeScale = 1f;
        GameIsPause = false;
        AudioListener.pause = false;
    }

    public void Pause()
    {
        ControllerWasOn = player.GetComponent<FirstPersonController>().enabled;
        player.GetComponent<FirstPersonController>().enabled = false;
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        pauseMenuUI.SetActive(true);
        // A time scale of 0 freezes physics and WaitForSeconds coroutines, while Update and key
        // input keep running, so P can still resume.
        Time.timeScale = 0f;
        GameIsPause = true;
        AudioListener.pause = true;
    }

    public void QUIT()
    {
        Application.Quit();
    }
}
