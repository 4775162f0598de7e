/*
 * Flashes the lights, switching between red and blue every half second. Start shows red and
 * schedules New. New shows blue and schedules Start again by name, which repeats the cycle.
 */
using UnityEngine;

public class Police_Lights : MonoBehaviour
{

    public GameObject red_Light;
    public GameObject blue_Light;


    // Use this for initialization
    void Start()
    {
        red_Light.SetActive(true);
        blue_Light.SetActive(false);
        Invoke("New", 0.5f);
    }

    void New()
    {
        red_Light.SetActive(false);
        blue_Light.SetActive(true);
        Invoke("Start", 0.5f);
    }
}
