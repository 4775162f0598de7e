using UnityEngine;

/// <summary>
/// The class name is the one the scene refers to.
/// </summary>
public class cameCahnger : MonoBehaviour
{

    public Camera[] cameras;

    private int currentCameraIndex;

    // Use this for initialization
    void Start()
    {
        // Only cameras[0] starts active. An empty array leaves every camera untouched.
        currentCameraIndex = 0;
        //turn off all cameras except the first default one
        for (int i = 1; i < cameras.Length; i++)
        {
            cameras[i].gameObject.SetActive(false);
        }

        //if any camera added to cameras array
        if (cameras.Length > 0)
        {
            cameras[0].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Each press steps to the next camera and wraps to index 0 after the last one. With three
    /// cameras the order is 0, 1, 2, 0.
    /// </summary>
    public void onClickChange()
    {
        if (gameObject.activeInHierarchy)
        {
            currentCameraIndex++;

            if (currentCameraIndex < cameras.Length)
            {
                cameras[currentCameraIndex - 1].gameObject.SetActive(false);
                cameras[currentCameraIndex].gameObject.SetActive(true);
            }
            else
            {
                cameras[currentCameraIndex - 1].gameObject.SetActive(false);
                currentCameraIndex = 0;
                cameras[currentCameraIndex].gameObject.SetActive(true);
            }
        }
    }
}
