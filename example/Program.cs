/*
 * Plays level 1 once with no player input, printing the visible objects and saved values after
 * each step. Main sets SceneManager.builder to Scenes.Build before the first load, so each
 * LoadScene rebuilds the static Scenes.menu or Scenes.gamePlay that later steps read. Each step
 * calls a script's button method or sends OnTriggerEnter through Enter. Engine.Run then advances
 * long enough for that script's timed work to finish before Show prints.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The program's start: does the engine's part for one playthrough of level 1, printing what the player
// would see at each step.
public static class Program
{
    public static void Main()
    {
        // Set before the first load; otherwise LoadScene builds nothing and Scenes.menu is never
        // filled.
        SceneManager.builder = Scenes.Build;
        SceneManager.LoadScene("Menu");
        Main menu = Scenes.menu.main;
        Engine.Run(1.1f);
        Show("Main menu", Scenes.menu);
        menu.Onplay();
        menu.SelectLevel(1);
        Show("Play pressed, level 1 selected", Scenes.menu);
        menu.load();
        Show("Load pressed", Scenes.menu);
        // The tests see the game scene built between 1.9 and 2.1 seconds after load, so
        // Scenes.gamePlay is read only after this run.
        Engine.Run(2.1f);

        GamePlayScene play = Scenes.gamePlay;
        Engine.Run(1.1f);
        Show("Level 1 started; car at " + play.car.transform.position + ", traffic shown: " + play.traffic.activeSelf, play);
        play.levels[0].GetComponent<StartPoints>().onClickOK();
        Engine.Run(2f);
        Show("Objective OK", play);

        Enter(play.enterCar.gameObject, play.man);
        play.enterCar.onClickButton();
        Engine.Run(1.1f);
        play.cameraButton.onClickChange();
        play.controls.onTiltControl();
        Show("Driving; camera and control buttons pressed", play);

        Enter(play.stand.gameObject, play.car);
        play.stand.onClick_Ok();
        Engine.Run(2.6f);

        Enter(play.petrol.gameObject, play.car);
        play.petrol.onClick();
        Engine.Run(7f);
        Show("Fuelling: " + play.petrol.progressBar.GetComponent<Text>().text, play);
        // Seven plus six seconds matches the tests' 13.1-second span, after which the bar is gone
        // and the engine-on button that onClick2 answers is shown.
        Engine.Run(6f);
        play.petrol.onClick2();
        Show("Fuelled", play);

        Enter(play.wash.gameObject, play.car);
        play.wash.onClickButton();
        Engine.Run(7.1f);
        Show("Washed; car material " + play.car.GetComponent<Renderer>().sharedMaterial.name, play);
        play.wash.onClickBtn2();

        Enter(play.steamStation.gameObject, play.car);
        play.steamStation.onClickEnter();
        Engine.Run(5.1f);
        play.steamStation.onClick2();

        Enter(play.paint.gameObject, play.car);
        play.paint.onClick();
        play.paint.onClick2();
        play.paint.onClick3();
        Engine.Run(4.1f);
        Show("Finished; time scale " + Time.timeScale, play);
        Engine.Run(2f);
        Show("Two seconds later", play);

        // Loading again marks the game objects unloaded, so they leave Show's list. Engine.Run
        // still steps frames at time scale 0, so the new menu's scripts still start.
        SceneManager.LoadScene("Menu");
        Engine.Run(0.1f);
        Show("Back at the menu; time scale " + Time.timeScale, Scenes.menu);
    }

    static void Enter(GameObject trigger, GameObject player)
    {
        trigger.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Show(player.name + " enters " + trigger.name, Scenes.gamePlay);
    }

    static void Show(string step, SceneObjects scene)
    {
        Console.WriteLine("== " + step);
        Console.WriteLine("   shown: " + scene.Shown());
        if (scene == Scenes.gamePlay)
        {
            Console.WriteLine("   timer: " + Scenes.gamePlay.timerLabel.text);
        }
        else
        {
            Console.WriteLine("   level 2 button interactable: " + Scenes.menu.main.LevelButtons[0].GetComponent<Button>().interactable);
        }
        Console.WriteLine("   saved: LevelSelected=" + PlayerPrefs.GetInt("LevelSelected") + " Level2=" + PlayerPrefs.GetInt("Level2") + " Control=" + PlayerPrefs.GetInt("Control"));
    }
}
