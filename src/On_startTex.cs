using UnityEngine;

public class On_startTex : MonoBehaviour
{

    public GameObject body;
    // Use this for initialization
    void Start()
    {
        // Enabling this does not start the texture cycle if the component has already started
        // before.
        body.GetComponent<startTextures>().enabled = true;
    }
}
