/*
 * Works like TextureChange. On start, it moves to the next texture index modulo the array length
 * and applies that texture. Index 0 with 2 textures becomes 1. On_startTex enables it.
 */
using UnityEngine;

public class startTextures : MonoBehaviour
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
