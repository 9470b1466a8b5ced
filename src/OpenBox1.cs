/*
 * On an E press within 1.8 units, switches to the box close-up. The player view and Trigger are
 * hidden, the OpenBox view is shown, and the cursor is freed for clicking the wheels. ComeBack's
 * Escape handler does the reverse steps.
 */
using UnityEngine;

public class OpenBox1 : MonoBehaviour
{
    public GameObject extraCross;
    public float TheDistance;
    public GameObject OpenBox;
    public GameObject PlayerView;
    public GameObject Trigger;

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
            extraCross.SetActive(false);
            Trigger.SetActive(false);
            PlayerView.SetActive(false);
            OpenBox.SetActive(true);
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;

        }
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
