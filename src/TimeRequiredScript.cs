/*
 * Runs the level countdown and how the level ends. Update counts time down, shows it as minutes
 * and seconds on the "Timr"-tagged label, and schedules LevelFailed when time runs out. WinLevel
 * ends the level early. Either way, islevelfailed stops the countdown, and time is frozen one
 * second later. A win also unlocks the next level.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeRequiredScript : MonoBehaviour
{

    public bool islevelfailed = false;
    public Text timerLabel;
    public GameObject levelfailed;
    public GameObject WinPanel;
    public float time = 0f;
    int minutes;
    int seconds;
    public int time2;

    public AudioSource btnSound;
    public AudioSource btnSound2;


    // Use this for initialization
    void Start()
    {
        timerLabel = GameObject.FindGameObjectWithTag("Timr").GetComponent<Text>();
        islevelfailed = false;
    }


    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeInHierarchy)
        {
            timerLabel = GameObject.FindGameObjectWithTag("Timr").GetComponent<Text>();
        }

        if (!islevelfailed)
        {
            time -= Time.deltaTime;
            // With time2 = 65, minutes = 1 and seconds = 5, which is shown as "1:05".
            minutes = time2 / 60;
            seconds = time2 % 60;
        }

        if (time2 >= 0 && islevelfailed == false)
        {
            // The cast truncates toward zero, so time = -0.5 still gives 0. time2 only goes
            // negative, and failure is only scheduled, once time reaches -1.
            time2 = (int)time;
            timerLabel.text = string.Format("{0:0}:{1:00}", minutes, seconds);
        }

        if (time2 < 0 && islevelfailed == false)
        {
            islevelfailed = true;
            Invoke("LevelFailed", 2.5f);
        }

    }

    public void LevelFailed()
    {
        btnSound2.Play();
        AdsTest._ShowAdmobIntertitial();
        levelfailed.SetActive(true);
        Invoke("timeScale", 1f);
    }

    public void WinLevel()
    {
        islevelfailed = true;
        // Cancels a failure already scheduled in the 2.5-second window, so a win is not followed
        // by the fail panel.
        CancelInvoke("LevelFailed");
        AdsTest._ShowAdmobIntertitial();
        int nextLevel = PlayerPrefs.GetInt("LevelSelected") + 1;
        // For level 1 this writes "Level2" = 1, which Main.Start reads to unlock that button.
        PlayerPrefs.SetInt("Level" + nextLevel, 1);
        btnSound.Play();
        WinPanel.SetActive(true);
        Invoke("timeScale", 1f);
    }

    void timeScale()
    {
        // Main.Start sets the time scale back to 1 when the menu loads.
        Time.timeScale = 0;
    }
}
