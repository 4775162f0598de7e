/*
 * Runs the refuelling stage. Near the pump the engine-off button appears. Pressing it stops car
 * control, starts the attendant's "Aim" animation and shows the held nozzle. Two seconds later it
 * shows a progress bar with sound, and eleven seconds after that the engine-on button. onClick2
 * restores control, activates the destination point and deactivates this stage.
 */
using UnityEngine;

public class PetrolTask : MonoBehaviour
{

    public GameObject engineButtonOff;
    public GameObject carControls;

    public GameObject progressBar;

    public GameObject engineButtonOnn;

    public GameObject destinationPoint;

    public GameObject nozzle;
    public GameObject nozzle2;

    public Animator manAnim;

    public AudioSource sound;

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


    public void onClick()
    {
        gameObject.GetComponent<BoxCollider>().enabled = false;
        engineButtonOff.SetActive(false);
        carControls.SetActive(false);
        manAnim.SetBool("Aim", true);

        // nozzle and nozzle2 are kept opposite: nozzle shows during filling and nozzle2 at other
        // times.
        nozzle.SetActive(true);
        nozzle2.SetActive(false);

        Invoke("next", 2f);
    }

    void next()
    {
        progressBar.SetActive(true);
        sound.Play();

        // From the click to the engine-on button takes 2 + 11 = 13 seconds.
        Invoke("next2", 11f);
    }

    void next2()
    {
        progressBar.SetActive(false);

        manAnim.SetBool("Aim", false);

        engineButtonOnn.SetActive(true);

        nozzle.SetActive(false);
        nozzle2.SetActive(true);
    }

    public void onClick2()
    {
        engineButtonOnn.SetActive(false);
        carControls.SetActive(true);
        destinationPoint.SetActive(true);

        gameObject.SetActive(false);
    }
}
