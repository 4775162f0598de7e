/*
 * Three seconds after start, shows every object in Surftexture.
 */
using UnityEngine;

public class surfTexturess : MonoBehaviour
{

    public GameObject[] Surftexture;

    // Use this for initialization
    void Start()
    {
        Invoke("task", 3f);
    }

    void task()
    {
        for (int i = 0; i < Surftexture.Length; i++)
        {
            Surftexture[i].SetActive(true);
        }
    }

}
