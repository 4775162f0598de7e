/*
 * Sets up the start of a level. It moves the car, the man and the station onto their destination
 * transforms and hides the others objects. One second later it shows the objective panel. Pressing
 * OK hides the panel and enables TimeRequiredScript on this object.
 */
using UnityEngine;

public class StartPoints : MonoBehaviour
{
    public GameObject text;

    public GameObject car;
    public GameObject carDest;

    public GameObject Man;
    public GameObject ManDest;

    public GameObject Police_Station;
    public GameObject Police_Station_Dest;

    public GameObject ObjectivePanel;

    public GameObject[] others;


    // Use this for initialization
    void Start()
    {
        car.transform.position = carDest.transform.position;
        car.transform.rotation = carDest.transform.rotation;

        // Both position and rotation are copied, so each object takes on its marker's facing as
        // well as its place.
        Man.transform.position = ManDest.transform.position;
        Man.transform.rotation = ManDest.transform.rotation;

        Police_Station.transform.position = Police_Station_Dest.transform.position;
        Police_Station.transform.rotation = Police_Station_Dest.transform.rotation;


        for (int i = 0; i < others.Length; i++)
        {
            others[i].SetActive(false);
        }
        Invoke("obj", 1f);
    }

    void obj()
    {
        ObjectivePanel.SetActive(true);
        text.SetActive(true);
    }

    public void onClickOK()
    {
        if (gameObject.activeInHierarchy)
        {
            ObjectivePanel.SetActive(false);
            text.SetActive(false);
            // The countdown starts only here. TimeRequiredScript's Start and Update run once it is
            // enabled, not while the objective is being read.
            gameObject.GetComponent<TimeRequiredScript>().enabled = true;
        }
    }
}
