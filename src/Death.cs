/*
 * When any collider enters this trigger, plays the player's death animation. After 0.15 seconds it
 * swaps to the death camera and UI. Thirteen seconds later it restores the cameras and reloads the
 * active scene from the start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Death : MonoBehaviour
{
    public GameObject DeathUI;
    public GameObject DeathCam;
    public GameObject cam;
    public GameObject Player;

    void OnTriggerEnter()
    {
        Player.GetComponent<Animation>().Play("DeathSwitch");
        StartCoroutine(Trigger());
    }

    IEnumerator Trigger()
    {
        yield return new WaitForSeconds(0.15f);
        DeathUI.SetActive(true);
        DeathCam.SetActive(true);
        cam.SetActive(false);
        yield return new WaitForSeconds(13);
        DeathUI.SetActive(false);
        DeathCam.SetActive(false);
        cam.SetActive(true);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
