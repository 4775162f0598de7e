/*
 * Activates the level object whose number Main.SelectLevel saved as "LevelSelected".
 */
using UnityEngine;

public class LevelLoad : MonoBehaviour
{

    public GameObject[] LevelsArray;

    // Use this for initialization
    void Start()
    {
        int level = PlayerPrefs.GetInt("LevelSelected");
        // Levels are numbered from 1, so level 1 maps to index 0.
        LevelsArray[level - 1].SetActive(true);
    }
}
