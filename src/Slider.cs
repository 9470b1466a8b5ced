using UnityEngine;

/// <summary>
/// This class shares its name with UnityEngine.UI.Slider, so the slider field here refers to this
/// class itself.
/// </summary>
public class Slider : MonoBehaviour
{
    public Slider slider;
    public GameObject UI;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
