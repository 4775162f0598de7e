using UnityEngine;

public class rotation2 : MonoBehaviour
{
    public float speed;

    // Update is called once per frame
    void Update()
    {
        // The rotation amount is per frame, not per second, so the spin speed depends on the frame
        // rate.
        transform.Rotate(0, speed, 0);
    }
}
