/*
 * Pressing E within 1.5 units opens a note: it shows PaperUI and Words, disables the
 * FirstPersonController, then runs a scene event chosen by C. Update closes the note on Escape,
 * but only while both PaperUI and Words are shown. Closing re-enables the controller and hides
 * this paper for good. The Radio reference is read for its Open flag, so Chopin is stopped only
 * when that radio was playing.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class Papers : MonoBehaviour
{
    public float TheDistance;

    public GameObject extraCross;
    public GameObject Paper;
    public GameObject Box;
    public GameObject FoldingChair1;
    public GameObject FoldingChair2;
    public GameObject FoldingChair3;
    public GameObject PaperUI;
    public GameObject Words;
    public GameObject player;
    public GameObject Trigger;
    public GameObject Monstro;
    public GameObject Painting;
    public GameObject JumpscareZombieShadow;
    public Radio OpenRadio;
    public AudioSource RadioClose;
    public AudioSource Chopin;
    public AudioSource NoiceWheelchair;

    public int C;

    // Update is called once per frame
    void Update()
    {
        TheDistance = PlayersCasting.DistanceFromTarget;

        // This is checked in Update rather than OnMouseOver, so Escape works wherever the cursor
        // points while the note is open.
        if (Input.GetKeyDown(KeyCode.Escape) && PaperUI.activeSelf && Words.activeSelf)
        {
            Words.SetActive(false);
            PaperUI.SetActive(false);
            Words.SetActive(false);
            player.GetComponent<FirstPersonController>().enabled = true;
            // Until this point the collider stays enabled, so each E press over the paper runs the
            // C event again.
            GetComponent<BoxCollider>().enabled = false;
            Paper.SetActive(false);

            extraCross.SetActive(false);
        }
    }
    void OnMouseOver()
    {
        if (TheDistance <= 1.5)
        {
            extraCross.SetActive(true);
        }
        else
        {
            extraCross.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.E) && TheDistance <= 1.5)
        {
            PaperUI.SetActive(true);
            Words.SetActive(true);
            player.GetComponent<FirstPersonController>().enabled = false;

           // C values other than 5, 6 or 3 only open the note.
           if (C == 5)
           {
                Box.SetActive(true);
                Monstro.SetActive(true);
                FoldingChair1.SetActive(true);
                FoldingChair2.SetActive(true);
                FoldingChair3.SetActive(true);
                JumpscareZombieShadow.SetActive(true);
                Trigger.SetActive(true);
           }
           else if (C == 6)
           {
                Painting.SetActive(true);

                // RadioClose plays in both branches; only the open case also stops Chopin.
                if (OpenRadio.Open == true)
                {
                    RadioClose.Play();
                    Chopin.Stop();
                    Trigger.SetActive(false);
                }
                else
                {
                    RadioClose.Play();
                    Trigger.SetActive(false);
                }
           }
           else if (C == 3)
           {
                NoiceWheelchair.Play();
           }
        }

    }

    void OnMouseExit()
    {
        extraCross.SetActive(false);
    }
}
