using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ending scene. While this object is inside cam's frustum, the jumpscare shows, and a left click
/// starts the finale.
/// </summary>
public class EndGame : MonoBehaviour
{
    public GameObject target;
    public GameObject Lights;
    public GameObject Candles;
    public Camera cam;
    public GameObject camEnd;
    public GameObject cam1;
    public GameObject Monstro;
    public GameObject Jumpscare;
    public GameObject Blood;
    public AudioSource Chopin;
    public AudioSource Shout;
    public AudioSource ShoutHim;
    bool Clicked;

    /// <summary>
    /// Only this object's pivot point is tested, not its bounds, and the target argument is
    /// ignored.
    /// </summary>
    bool IsVisible(Camera c, GameObject target)
    {
        var planes = GeometryUtility.CalculateFrustumPlanes(c);
        var point = transform.position;
        foreach (var plane in planes)
        {
            // Frustum plane normals point inward, so a negative distance means the point is
            // outside.
            if (plane.GetDistanceToPoint(point) < 0)
                return false;
        }
        return true;
    }
    // Update is called once per frame
    void Update()
    {
        if (IsVisible(cam, target))
        {
            Jumpscare.SetActive(true);
            // Only the first click while visible starts the finale; later clicks do nothing.
            if (Input.GetMouseButtonDown(0) && !Clicked)
            {
                Clicked = true;
                ShoutHim.Stop();
                Lights.SetActive(false);
                StartCoroutine(Finale());
            }
        }
    }


    IEnumerator Finale()
    {
        Shout.Play();
        Chopin.Play();
        // Four seconds of dark with the shout and music, then the end scene is revealed.
        yield return new WaitForSeconds(4);
        Lights.SetActive(true);
        Candles.SetActive(true);
        camEnd.SetActive(true);
        cam1.SetActive(false);
        Monstro.SetActive(true);
        Blood.SetActive(true);
        target.SetActive(false);
    }
}
