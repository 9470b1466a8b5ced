/*
 * Opens a box when three combination wheels show the right digits. Start subscribes CheckResults
 * to the static Rotated event, and OnDestroy unsubscribes it. That keeps the static event from
 * calling this component after it is gone.
 */
using UnityEngine;

public class LockControl : MonoBehaviour
{
    public GameObject Box;
    public GameObject Card;
    public GameObject player;
    public GameObject OpenBoxView;
    public AudioSource CabinetOpenSound;

    

    private readonly int[] correctCombination = new int[]{9, 0,2};
    private int[] result;

    private void Start()
    {
        result = new int[3];
        Rotate.Rotated += CheckResults;
    }
    private void CheckResults(string wheelName, int number)
    {
        switch (wheelName)
        {
            // Wheel names map to slots out of order: Wheel2 fills slot 0 and Wheel1 slot 1. So
            // Wheel2 must show 9, Wheel1 0 and Wheel3 2. Any other name changes no slot but still
            // runs the check.
            case "Wheel2": result[0] = number; break;
            case "Wheel1": result[1] = number; break;
            case "Wheel3": result[2] = number; break;
        }
        if (result[0] == correctCombination[0] && result[1] == correctCombination[1] && result[2] ==correctCombination[2])
        {
Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
                         player.SetActive(true);
            OpenBoxView.SetActive(false);
            Card.SetActive(true);
            Box.GetComponent<Animation>().Play("OpenBoxLast");
            CabinetOpenSound.Play();
        }
    }

    private void OnDestroy()
    {
        Rotate.Rotated -= CheckResults;
    }

}
