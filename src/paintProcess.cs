/*
 * Runs the wash stage. Near the trigger the engine-off button appears. Pressing it locks car
 * controls and sets the animator's "up" bool. Two seconds later it shows rotateObj and plays the
 * sound. Five seconds after that it switches the animator to "down", hides rotateObj and shows the
 * engine-on button. onClickBtn2 activates nextObj, restores controls and deactivates this stage.
 */
using UnityEngine;

public class paintProcess : MonoBehaviour
{

    public Animator washAnim;

    public GameObject engineButtonOff;
    public GameObject engineButtonOn;

    public GameObject carControls;

    public GameObject nextObj;

    public GameObject rotateObj;

    public AudioSource sound;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            engineButtonOff.SetActive(true);
            Debug.Log("okay");
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            engineButtonOff.SetActive(false);
        }
    }

    public void onClickButton()
    {
        if (gameObject.activeInHierarchy)
        {
            // Disabling the collider keeps the trigger from showing the engine-off button while
            // the sequence plays.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            engineButtonOff.SetActive(false);
            carControls.SetActive(false);

            washAnim.SetBool("up", true);

            Invoke("next", 2f);
        }
    }

    void next()
    {
        rotateObj.SetActive(true);
        sound.Play();
        Invoke("next2", 5f);
    }

    void next2()
    {
        washAnim.SetBool("up", false);
        washAnim.SetBool("down", true);

        rotateObj.SetActive(false);

        engineButtonOn.SetActive(true);
    }

    public void onClickBtn2()
    {
        if (gameObject.activeInHierarchy)
        {
            // nextObj is the next stage. steam and paintProcess2 end with the same hand-off.
            nextObj.SetActive(true);

            engineButtonOn.SetActive(false);
            engineButtonOff.SetActive(false);
            carControls.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
