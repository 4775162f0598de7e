/*
 * Runs the steam stage. Near the trigger the engine-off button appears. onClickEnter locks car
 * controls, disables the collider, and turns on both steam effects and the sound. Five seconds
 * later it hides the steam and shows the engine-on button. onClick2 restores controls, activates
 * nextObj and deactivates this stage.
 */
using UnityEngine;

public class steam : MonoBehaviour
{


    public GameObject engineButtonOff;

    public GameObject steam1;
    public GameObject steam2;

    public GameObject engineButtonOnn;

    public GameObject carControls;

    public GameObject nextObj;

    public AudioSource steamSound;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            engineButtonOff.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            engineButtonOff.SetActive(false);
        }
    }

    public void onClickEnter()
    {
        if (gameObject.activeInHierarchy)
        {
            engineButtonOff.SetActive(false);
            carControls.SetActive(false);
            gameObject.GetComponent<BoxCollider>().enabled = false;

            steam1.SetActive(true);
            steam2.SetActive(true);
            steamSound.Play();
            // next runs five seconds later, found by name. It hides the steam but leaves the sound
            // playing.
            Invoke("next", 5f);
        }
    }

    void next()
    {
        engineButtonOnn.SetActive(true);

        steam1.SetActive(false);
        steam2.SetActive(false);
    }

    public void onClick2()
    {
        if (gameObject.activeInHierarchy)
        {
            engineButtonOnn.SetActive(false);
            carControls.SetActive(true);

            nextObj.SetActive(true);

            gameObject.SetActive(false);
        }
    }
}
