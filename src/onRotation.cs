/*
 * Spins five objects for four seconds by enabling their rotationnnn components. It then stops them
 * and enables changeMaterial on carBody.
 */
using UnityEngine;

public class onRotation : MonoBehaviour
{
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public GameObject obj5;

    public GameObject carBody;

    // Use this for initialization
    void Start()
    {
        obj1.GetComponent<rotationnnn>().enabled = true;
        obj2.GetComponent<rotationnnn>().enabled = true;
        obj3.GetComponent<rotationnnn>().enabled = true;
        obj4.GetComponent<rotationnnn>().enabled = true;
        obj5.GetComponent<rotationnnn>().enabled = true;

        // close runs four seconds later, found by its name.
        Invoke("close", 4f);
    }

    void close()
    {
        // If changeMaterial starts disabled, its Start runs here, so its material swap begins only
        // after the spin ends.
        carBody.GetComponent<changeMaterial>().enabled = true;
        obj1.GetComponent<rotationnnn>().enabled = false;
        obj2.GetComponent<rotationnnn>().enabled = false;
        obj3.GetComponent<rotationnnn>().enabled = false;
        obj4.GetComponent<rotationnnn>().enabled = false;
        obj5.GetComponent<rotationnnn>().enabled = false;
    }
}
