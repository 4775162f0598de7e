/*
 * Shows every wp object while the Player-tagged object is inside this trigger and hides them all
 * when it leaves.
 */
using UnityEngine;

public class forCars : MonoBehaviour
{
    public GameObject[] wp;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            for (int i = 0; i < wp.Length; i++)
            {
                wp[i].SetActive(true);
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            for (int i = 0; i < wp.Length; i++)
            {
                wp[i].SetActive(false);
            }
        }
    }
}
