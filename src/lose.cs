using UnityEngine;

public class lose : MonoBehaviour
{
    GameObject temp;

    // Use this for initialization
    void Start()
    {
        // The fail is reported as soon as this object is enabled, through the object tagged Win.
        loseGame();
    }

    //// Update is called once per frame
    void Update()
    {

    }

    void loseGame()
    {
        temp = GameObject.FindGameObjectWithTag("Win");
        temp.GetComponent<TimeRequiredScript>().LevelFailed();
    }
}
