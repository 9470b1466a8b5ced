/*
 * Menu button handlers. Start frees the cursor for clicking, and PlayGame loads the next scene in
 * build order. Control switches between the main panel and the controls panel based on the main
 * panel's active state. Quit exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MainMenu : MonoBehaviour
{
    public GameObject MainMenuP;
    public GameObject MainMenuG;
    public GameObject Slider;
    public GameObject Controls;

    public void Start()
    {
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
    }
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void Control()
    {if (MainMenuP.activeSelf == true)
        {
            MainMenuP.SetActive(false);
            Controls.SetActive(true);
        }
        else 
        {
            MainMenuP.SetActive(true);
            Controls.SetActive(false);
        }
    }

    public void Quit()
    {
        Application.Quit();
    }
}
