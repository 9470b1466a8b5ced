/*
 * Lets the player take a key by pressing E while the cursor is over this object and the shared ray
 * distance is at most 1. Taking it hides Key, shows HaveKey and plays Whispers.
 */
using UnityEngine;

public class Key1 : MonoBehaviour
{
    public float TheDistance;

    public GameObject extraCross;
    public GameObject Key;
    public GameObject HaveKey;
    public AudioSource Whispers;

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
            // Disabling this BoxCollider stops it from receiving mouse events, so the pickup
            // cannot repeat.
            GetComponent<BoxCollider>().enabled = false;

            extraCross.SetActive(false);
            Key.SetActive(false);

            HaveKey.SetActive(true);
            Whispers.Play();
        }

    }
    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
