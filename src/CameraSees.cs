/*
 * Runs one of four scripted scare sequences, chosen by C, once this object's position lies inside
 * the camera's frustum. Update checks visibility every frame and starts Trigger on each visible
 * frame. The sequences for C values 0 to 2 end by deactivating target. The C == 3 sequence fades
 * the lights and fire, shows the monster, the jumpscare and the laugh, fades Chopin, and then
 * changes scene. Its waits add up to 2+2+3+20+2+4+10+2 = 45 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CameraSees : MonoBehaviour
{
    Animator m_Animator;
    public GameObject target;
    public GameObject Jumpscare;
    public GameObject Laugh;
    public GameObject HeartBeat;
    public GameObject Fire;
    public GameObject Lights;
    public GameObject Monstro;
    public GameObject Chopin;
    public Camera cam;
    public int C;

    void Start()
    {
        // The Animator is taken from target, so target needs one for the Step trigger in the C ==
        // 1 branch.
        m_Animator = target.GetComponent<Animator>();
    }

    /// <summary>
    /// The same pivot-only frustum test as in EndGame, and the target argument is unused.
    /// </summary>
    bool IsVisible(Camera c, GameObject target)
    {
        var planes = GeometryUtility.CalculateFrustumPlanes(c);
        var point = transform.position;
        foreach (var plane in planes)
        {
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
            StartCoroutine(Trigger());
        }

    }

    IEnumerator Trigger()
    {
        if (C == 0)
        {
            Jumpscare.SetActive(true);
            yield return new WaitForSeconds(0.7f);
            target.SetActive(false);}
        else  if (C == 1)
        {
            m_Animator.SetTrigger("Step");
            HeartBeat.SetActive(true);
            yield return new WaitForSeconds(2.5f);
            HeartBeat.SetActive(false);
            target.SetActive(false);
        }
        else if (C == 2)
        {
            yield return new WaitForSeconds(3);
            Fire.SetActive(false);
            Lights.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            Fire.SetActive(true);
            Lights.SetActive(true);
            Monstro.SetActive(true);
            target.SetActive(false);
        }
        else if (C == 3)
        {
            // C is set to 4 before the first wait, so coroutines started on later visible frames
            // match no branch and do not restart this sequence.
            C = 4;
            yield return new WaitForSeconds(2);
            Lights.GetComponent<Animation>().Play("UIfade");
            yield return new WaitForSeconds(2);
            Fire.GetComponent<Animation>().Play("UIfade");
            yield return new WaitForSeconds(3);
            HeartBeat.SetActive(true);
            Monstro.SetActive(true);
            yield return new WaitForSeconds(20);
            Jumpscare.SetActive(true);
            yield return new WaitForSeconds(2);
            Monstro.SetActive(false);
            HeartBeat.SetActive(false);
            yield return new WaitForSeconds(4);
            Laugh.SetActive(true);
            Chopin.GetComponent<Animation>().Play("ChopinFade");
            yield return new WaitForSeconds(10);
            Chopin.SetActive(false);
            yield return new WaitForSeconds(2);
            // Loads the scene one below the active build index; from index 2, for example, this
            // loads index 1.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        }
    }
}
