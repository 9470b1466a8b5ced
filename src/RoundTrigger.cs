/*
 * Counts entries into this trigger in C and reacts to each one differently. The first shows
 * Wall36. The second shows Blood, all four door pairs, AfterWall and Trigger104, and hides
 * PrevWall. The third disables the collider.
 */
using UnityEngine;

public class RoundTrigger : MonoBehaviour
{
    public GameObject Door1;
    public GameObject RDoor1;
    public GameObject Door2;
    public GameObject RDoor2;
    public GameObject Door3;
    public GameObject RDoor3;
    public GameObject Door4;
    public GameObject RDoor4;
    public GameObject PrevWall;
    public GameObject AfterWall;
    public GameObject Trigger104;

    public GameObject Wall36;
    public GameObject Blood;

    private int C = 0;
    void OnTriggerEnter()
    {
        if(C == 0)
        {
            Wall36.SetActive(true);
        }
        else if(C == 1)
        {
            Blood.SetActive(true);
            Door1.SetActive(true);
            RDoor1.SetActive(true);
            Door2.SetActive(true);
            RDoor2.SetActive(true);
            Door3.SetActive(true);
            RDoor3.SetActive(true);
            Door4.SetActive(true);
            RDoor4.SetActive(true);
            PrevWall.SetActive(false);
            AfterWall.SetActive(true);
            Trigger104.SetActive(true);
        }
        else if(C == 2)
        {
            GetComponent<BoxCollider>().enabled = false;
        }

        // C grows on every entry, so after the third entry the collider is off and no further
        // branch matches.
        C++;
    }
}
