/*
 * On start, sets the main texture of the Player-tagged object's renderer material to texture.
 * Reading material gives that renderer its own copy.
 */
using UnityEngine;

public class TextureSwipe : MonoBehaviour
{

    public GameObject Player;

    public Texture texture;

    // Use this for initialization
    void Start()
    {
        Renderer rend = GameObject.FindGameObjectWithTag("Player").GetComponent<Renderer>();

        rend.material.mainTexture = texture;
    }
}
