/*
 * Plays the UIfade animation on Dark once, then disables this trigger.
 */
using UnityEngine;

public class TriggerUiDark : MonoBehaviour
{
    public GameObject Dark;
    void OnTriggerEnter()
    {
        Dark.GetComponent<Animation>().Play("UIfade");
        GetComponent<BoxCollider>().enabled = false;
    }
}
