/*
 * Runs the main menu. It switches between the menu, level selection, loading and exit panels. It
 * unlocks level buttons from saved progress. After a short loading screen it loads the GamePlay
 * scene. The chosen level passes to that scene through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main : MonoBehaviour
{

    public GameObject mainMenu;
    public GameObject lvlSelection;
    public GameObject loadingPanl;
    public GameObject playLvl;
    public GameObject exitPanel;
    public GameObject title;
    public GameObject[] LevelButtons;
    public GameObject[] LevelImages;

    public AudioSource btnSound;

    // Use this for initialization
    void Start()
    {
        // Resets the time scale because TimeRequiredScript sets it to 0 when a level ends.
        Time.timeScale = 1;
        mainMenu.SetActive(true);
        // Button i stands for level i + 2. For i = 0 it checks "Level2", the key that
        // TimeRequiredScript.WinLevel sets to 1 after level 1 is won.
        for (int i = 0; i < LevelButtons.Length; i++)
        {
            if (PlayerPrefs.GetInt("Level" + (i + 2)) == 1)
            {
                LevelButtons[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
                LevelImages[i].SetActive(false);
            }
        }
        // Enables the title Animator one second after the menu appears.
        Invoke("anim", 1f);
    }

    #region clickevents
    public void Onplay()
    {
        btnSound.Play();
        mainMenu.SetActive(false);
        lvlSelection.SetActive(true);
        AdsTest._ShowAdmobIntertitial();
    }

    public void SelectLevel(int level)
    {
        btnSound.Play();

        playLvl.SetActive(true);
        // Only stores the choice; load loads the scene later.
        PlayerPrefs.SetInt("LevelSelected", level);
    }

    public void back1()
    {
        btnSound.Play();
        lvlSelection.SetActive(false);
        mainMenu.SetActive(true);
    }


    #endregion

    #region click_load
    public void load()
    {
        btnSound.Play();
        lvlSelection.SetActive(false);
        loadingPanl.SetActive(true);
        // loading runs two seconds later while the loading panel is shown. Invoke finds it by
        // name.
        Invoke("loading", 2f);
    }

    void loading()
    {
        SceneManager.LoadScene("GamePlay");
    }

    public void clickBck()
    {
        btnSound.Play();
        lvlSelection.SetActive(false);
        mainMenu.SetActive(true);
        playLvl.SetActive(false);
    }

    public void MoreGames()
    {
        btnSound.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=QuavaVia&hl=en");
    }

    public void RateUs()
    {
        btnSound.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.quavavia.Policecarwash");
    }

    public void onClick_Exit()
    {
        btnSound.Play();
        exitPanel.SetActive(true);
        mainMenu.SetActive(false);
    }

    public void quit_Yes()
    {
        Application.Quit();
    }

    public void quit_No()
    {
        btnSound.Play();
        exitPanel.SetActive(false);
        mainMenu.SetActive(true);
    }
    #endregion

    void anim()
    {
        title.GetComponent<Animator>().enabled = true;
    }
}
