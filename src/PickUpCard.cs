/*
 * Picks up a card when E is pressed within 1 unit of the shared ray distance. The collider is
 * disabled so this fires once, Card is hidden and HaveCard is shown. extraCross shows only while
 * the cursor is over the card within that range.
 */
using UnityEngine;

public class PickUpCard : MonoBehaviour
{
    public float TheDistance;

    public GameObject extraCross;
    public GameObject Card;
    public GameObject HaveCard;


    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;
    }

    void OnMouseOver()
    {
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
            GetComponent<BoxCollider>().enabled = false;

            extraCross.SetActive(false);
            Card.SetActive(false);

            HaveCard.SetActive(true);
        }

    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
