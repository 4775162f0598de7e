/*
 * Three seconds after start, hides every Surftexture object and enables TextureChange on five
 * cars. Each car's Start then moves it to its next texture at that moment.
 */
using UnityEngine;

public class surfTextures2 : MonoBehaviour
{
    public GameObject[] Surftexture;
    GameObject Player;

    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;

    // Use this for initialization
    void Start()
    {
        // task is found by its name when the delay ends.
        Invoke("task", 3f);
    }

    void task()
    {
        for (int j = 0; j < Surftexture.Length; j++)
        {
            Surftexture[j].SetActive(false);
        }

        car1.GetComponent<TextureChange>().enabled = true;
        car2.GetComponent<TextureChange>().enabled = true;
        car3.GetComponent<TextureChange>().enabled = true;
        car4.GetComponent<TextureChange>().enabled = true;
        car5.GetComponent<TextureChange>().enabled = true;
    }
}
