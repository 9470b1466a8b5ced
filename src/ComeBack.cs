/*
 * On Escape, leaves the close-up view: the player and Trigger are reactivated, the close-up is
 * hidden, and the cursor is hidden and locked again for first-person control.
 */
using UnityEngine;

public class ComeBack : MonoBehaviour
{
    public GameObject player;
    public GameObject OpenBoxView;
    public GameObject Trigger;

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            player.SetActive(true);
            Trigger.SetActive(true);
            OpenBoxView.SetActive(false);
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
        }
    }
}
