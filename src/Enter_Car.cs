/*
 * Lets the player get into the car. While the Player-tagged object is inside this trigger, the
 * enter button is shown. Clicking the button replaces the on-foot driver, camera and canvas with
 * the car's. One second later it activates cube and deactivates this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enter_Car : MonoBehaviour
{

    public GameObject driver;
    public GameObject driverCam;
    public GameObject carCam;

    public GameObject carManager;

    public GameObject CarCanvas;
    public GameObject DriverCanvas;

    public GameObject enterBtn;

    public GameObject destinationCube;

    public GameObject camObj;

    public GameObject cube;
    public GameObject Arrow;

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            enterBtn.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col)
    {
        if(col.gameObject.tag== "Player")
        {
            enterBtn.SetActive(false);
        }
    }

    public void onClickButton()
    {
        if (gameObject.activeInHierarchy)
        {
            Arrow.SetActive(true);
            camObj.SetActive(true);
            // Turning off the Button and this collider keeps a second click or trigger from
            // repeating the swap during the one-second delay.
            enterBtn.GetComponent<Button>().enabled = false;
        gameObject.GetComponent<BoxCollider>().enabled = false;
            driver.SetActive(false);
            driverCam.SetActive(false);
            carCam.SetActive(true);
            carManager.SetActive(true);
            DriverCanvas.SetActive(false);
            CarCanvas.SetActive(true);

            destinationCube.SetActive(true);

            // Invoke finds new1 by its name, so renaming that method stops it from being called.
            Invoke("new1", 1f);
        }
    }

    void new1()
    {
        cube.SetActive(true);
        gameObject.SetActive(false);
    }
}
