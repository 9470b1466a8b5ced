/*
 * Holds references to Paper and Words objects and has no behaviour of its own.
 */
using UnityEngine;

public class PapersOpen : MonoBehaviour
{
    public GameObject Paper;
    public GameObject Words;
}
