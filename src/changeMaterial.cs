/*
 * On start, shows the renderer with material[0], then switches to material[1] half a second later.
 * Both are set through sharedMaterial.
 */
using UnityEngine;

public class changeMaterial : MonoBehaviour
{


    public Material[] material;

    Renderer rend;

    // Use this for initialization
    void Start()
    {
        // onRotation enables this component, and Start runs at that point.
        rend = GetComponent<Renderer>();
        rend.enabled = true;

        rend.sharedMaterial = material[0];

        Invoke("next", 0.5f);
    }

    void next()
    {
        rend.sharedMaterial = material[1];
    }
}
