/*
 * Plays the finish effect. On start it shows the particles and hides the car controls. Three
 * seconds later it calls WinLevel on the TimeRequiredScript of the object tagged "Win" and hides
 * the particles.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour
{

    GameObject temp;
    public GameObject winEngineButton;
    public GameObject carControls;
    public GameObject PARTICLES;

    // Use this for initialization
    void Start()
    {
        PARTICLES.SetActive(true);
        carControls.SetActive(false);
        Invoke("win", 3f);
    }

    void win()
    {
        // The object found by the "Win" tag must carry a TimeRequiredScript.
        temp = GameObject.FindGameObjectWithTag("Win");
        temp.GetComponent<TimeRequiredScript>().WinLevel();
        PARTICLES.SetActive(false);
    }
}
