/*
 * Opens a drawer once on an E press within 1 unit. It disables the collider, hides the crosshair,
 * plays the OpenDraw animation and drawer sound, and activates the paper pickup.
 */
using UnityEngine;

public class OpenDraw : MonoBehaviour
{
    public float TheDistance;
    public GameObject extraCross;
    public GameObject Draw;
    public GameObject PickUpPaper;
    public AudioSource OpenDrawer;
    bool Open;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1f)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1f)
        {
            //Switch
            GetComponent<BoxCollider>().enabled = false;
                                extraCross.SetActive(false);
            Draw.GetComponent<Animation>().Play("OpenDraw");
            OpenDrawer.Play();
            // The paper pickup appears only after the drawer opens, so it cannot be taken before.
            PickUpPaper.SetActive(true);
        }
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
