/*
 * Links checkpoints in a chain. When the Player enters this trigger, next_Cube is activated and
 * this one is deactivated.
 */
using UnityEngine;

public class cubeManager : MonoBehaviour
{

    public GameObject next_Cube;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            next_Cube.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
