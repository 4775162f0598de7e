using UnityEngine;

public class rotationnnn : MonoBehaviour
{
    public float speed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Parts spin around their local z axis by the given amount each frame.
        transform.Rotate(0, 0, -speed);
    }
}
