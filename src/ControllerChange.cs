/*
 * Saves the player's choice of tilt or steering input under the "Control" key in PlayerPrefs and
 * shows the matching control set. Each switch icon shows the mode that is not in use, so tilt mode
 * shows the steering icon.
 */
using UnityEngine;

public class ControllerChange : MonoBehaviour
{

    public GameObject steerIcon;
    public GameObject tiltIcon;
    public GameObject sterCon;
    public GameObject tiltCon;


    public void onTiltControl()
    {
        // Tilt is stored as 1 and steering as 0.
        PlayerPrefs.SetInt("Control", 1);

        tiltIcon.SetActive(false);
        steerIcon.SetActive(true);
        sterCon.SetActive(false);
        tiltCon.SetActive(true);
    }

    public void onSteeringControl()
    {
        PlayerPrefs.SetInt("Control", 0);

        tiltIcon.SetActive(true);
        steerIcon.SetActive(false);
        sterCon.SetActive(true);
        tiltCon.SetActive(false);
    }
}
