// A replacement for Standard Assets' FirstPersonController: a MonoBehaviour with nothing more.
// src/ only turns it on and off; the movement it stands for is not written.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
    }
}
