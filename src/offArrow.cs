/*
 * Hides every object in arrow once, on start.
 */
using UnityEngine;

public class offArrow : MonoBehaviour
{

    public GameObject[] arrow;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < arrow.Length; i++)
        {
            arrow[i].SetActive(false);
        }
    }
}
