/*
 * Plays a nine-second cutscene with the player camera off. Then it turns off the cutscene, turns
 * on the player camera and shows the dialogue, which click_Close hides.
 */
using UnityEngine;

public class onCameraScene : MonoBehaviour
{

    public GameObject cutScene;
    public GameObject PlayerCam;
    public GameObject dialouge;



    // Use this for initialization
    void Start()
    {
        dialouge.SetActive(false);
        PlayerCam.SetActive(false);
        Invoke("next", 9f);
    }

    void next()
    {
        dialouge.SetActive(true);
        cutScene.SetActive(false);
        PlayerCam.SetActive(true);
    }

    public void click_Close()
    {
        if (gameObject.activeInHierarchy)
        {
            dialouge.SetActive(false);
        }
    }
}
