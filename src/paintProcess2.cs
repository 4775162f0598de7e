/*
 * Runs the colour stage without timers. onClick locks controls and opens the colour window with
 * its OK button. onClick2 closes them and shows the engine-on button. onClick3 restores controls,
 * activates nextObj and deactivates this stage. Each step is reached only through the button that
 * the step before it shows.
 */
using UnityEngine;

public class paintProcess2 : MonoBehaviour
{
    public GameObject engineButtonOff;
    public GameObject engineButtonOn;

    public GameObject carControls;

    public GameObject nextObj;

    public GameObject colourWindow;
    public GameObject okClrBtn;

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
        // This check makes the buttons do nothing once the stage object is inactive.
        if (gameObject.activeInHierarchy)
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            engineButtonOff.SetActive(false);
            carControls.SetActive(false);

            colourWindow.SetActive(true);
            okClrBtn.SetActive(true);
        }
    }

    public void onClick2()
    {
        if (gameObject.activeInHierarchy)
        {
            colourWindow.SetActive(false);
            engineButtonOn.SetActive(true);
            okClrBtn.SetActive(false);
        }
    }

    public void onClick3()
    {
        if (gameObject.activeInHierarchy)
        {
            engineButtonOn.SetActive(false);
            carControls.SetActive(true);

            nextObj.SetActive(true);
            gameObject.SetActive(false);

        }
    }
}
