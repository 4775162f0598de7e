/*
 * On start, moves currentTexture forward by one, wraps it around, and applies that texture. With 3
 * textures, 2 becomes 0.
 */
using UnityEngine;

public class TextureChange : MonoBehaviour
{

    public Texture[] textures;
    public int currentTexture;


    // Use this for initialization
    void Start()
    {
        currentTexture++;
        currentTexture %= textures.Length;
        GetComponent<Renderer>().material.mainTexture = textures[currentTexture];
    }
}
