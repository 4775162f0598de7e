/*
 * Counts down from 10 seconds. It drains this object's Image fill and writes the remaining time to
 * timeText.
 */
using UnityEngine;

public class RadialProgressBar : MonoBehaviour
{


    private UnityEngine.UI.Image filling;
    private float timeAmt = 10f;
    private float time;

    public UnityEngine.UI.Text timeText;
    // Use this for initialization
    void Start()
    {
        filling = GetComponent<UnityEngine.UI.Image>();
        time = timeAmt;
    }

    // Update is called once per frame
    void Update()
    {
        if (time > 0)
        {
            time -= Time.deltaTime;

            // The fill is remaining time over total time. After 2.5 seconds, 7.5 / 10 gives 0.75,
            // and the label reads "Time7.50".
            filling.fillAmount = time / timeAmt;
            timeText.text = "Time" + time.ToString("F");
        }
    }
}
