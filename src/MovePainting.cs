/*
 * Moves a painting aside on one E press within 1 unit, playing its animation and sound and
 * revealing the Gun object. The collider is disabled and the crosshair hidden in the same step, so
 * the interaction cannot repeat.
 */
using UnityEngine;

public class MovePainting : MonoBehaviour
{
    public float TheDistance;
    public GameObject extraCross;
    public GameObject Gun;
    public GameObject Painting;
    public AudioSource PaintingMove;
    bool Open;

    void Update()
    {
        //Range standards
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
        //Range standards
        if (TheDistance <= 1)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1)
        {
            //Switch
            GetComponent<BoxCollider>().enabled = false;
            extraCross.SetActive(false);
            Painting.GetComponent<Animation>().Play("MovePainting");
            PaintingMove.Play();
            Gun.SetActive(true);
        }
    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
