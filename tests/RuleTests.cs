/*
 * Tests the game's rules inside the scene harness. Each test loads a level through Play, advances
 * time with Engine.Run, then checks saved PlayerPrefs, object activity, Time.timeScale or the
 * captured console log. Covered: a win unlocking the next level in the menu, the countdown label
 * with its single fail and freeze, an immediate fail from lose, triggers that answer only the
 * player's collider, and aim turning toward the closest tagged target.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The rules behind those: unlocking, the countdown and its fail, triggers and aiming.
public class RuleTests : SceneTest
{
    [Fact]
    public void WinningALevelOpensOnlyTheNextLevelsButton()
    {
        // Activating finish counts as the win; after it, only the following level's key is set,
        // not the key for the level just played.
        Play(2).finish.SetActive(true);
        Engine.Run(3.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level2"));

        // The menu reads those keys, so button 1 becomes interactable while button 0 stays locked
        // with its image shown.
        SceneManager.LoadScene("Menu");
        Main main = Scenes.menu.main;
        Engine.Run(0.1f);
        Assert.False(main.LevelButtons[0].GetComponent<Button>().interactable);
        Assert.True(main.LevelImages[0].activeSelf);
        Assert.True(main.LevelButtons[1].GetComponent<Button>().interactable);
        Assert.False(main.LevelImages[1].activeSelf);
    }

    [Fact]
    public void TimerShowsMinutesAndSecondsThenFailsOnceAndFreezes()
    {
        GamePlayScene play = Play(1);
        TimeRequiredScript timer = play.levels[0].GetComponent<TimeRequiredScript>();
        timer.time = 62;
        timer.time2 = 62;
        Engine.Run(0.1f);
        // 62 − 0.1 leaves 61.9, which the label shows as 1 minute 1 second.
        Assert.Equal("1:01", play.timerLabel.text);

        // time2 is truncated, so the time runs out when it reaches -1, 63 s in.
        Engine.Run(65.3f);
        // The fail panel appears between 65.4 s and 65.6 s, a little after the time runs out at 63
        // s.
        Assert.False(timer.levelfailed.activeSelf);
        Engine.Run(0.2f);
        Assert.True(timer.levelfailed.activeSelf);
        Engine.Run(0.7f);
        // The game freezes only later, between 66.3 s and 66.7 s.
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(0.4f);
        Assert.Equal(0f, Time.timeScale);
        // Exactly one interstitial line in the log shows the fail ran once and did not repeat on
        // later frames.
        Assert.Single(Regex.Matches(log.ToString(), "interstitial"));
    }

    [Fact]
    public void LoseFailsTheLevelAtOnce()
    {
        GamePlayScene play = Play(1);
        Scenes.Make("Crash").AddComponent<lose>();
        // One 0.02 s step after a lose component appears is enough to show the fail panel, with no
        // countdown elapsed.
        Engine.Run(0.02f);
        Assert.True(play.levels[0].GetComponent<TimeRequiredScript>().levelfailed.activeSelf);
    }

    [Fact]
    public void TriggersReactToThePlayerOnly()
    {
        GamePlayScene play = Play(1);
        GameObject other = Scenes.Make("Other car");
        other.AddComponent<BoxCollider>();
        cubeManager cube = Scenes.Make("Cube").AddComponent<cubeManager>();
        cube.next_Cube = Scenes.Make("Next cube", false);
        forCars area = Scenes.Make("Waypoint area").AddComponent<forCars>();
        area.wp = new[] { Scenes.Make("Waypoint", false) };
        Enter(cube, other);
        Enter(area, other);
        // Both targets were made inactive, so still being inactive proves neither trigger reacted
        // to the other car.
        Assert.False(cube.next_Cube.activeSelf);
        Assert.False(area.wp[0].activeSelf);

        Component[] triggers = { play.enterCar, play.stand, play.petrol, play.wash, play.steamStation, play.paint };
        // Prompts line up with triggers by index.
        GameObject[] prompts = { play.enterCar.enterBtn, play.stand.show_id, play.petrol.engineButtonOff, play.wash.engineButtonOff, play.steamStation.engineButtonOff, play.paint.engineButtonOff };
        for (int i = 0; i < triggers.Length; i++)
        {
            triggers[i].gameObject.SetActive(true);
            Enter(triggers[i], other);
            Assert.False(prompts[i].activeSelf, triggers[i].gameObject.name);
            Enter(triggers[i], play.car);
            // The other car leaving must not hide the prompt the player's entry showed; only the
            // player leaving does.
            triggers[i].gameObject.SendMessage("OnTriggerExit", other.GetComponent<Collider>());
            Assert.True(prompts[i].activeSelf, triggers[i].gameObject.name);
            triggers[i].gameObject.SendMessage("OnTriggerExit", play.car.GetComponent<Collider>());
            Assert.False(prompts[i].activeSelf, triggers[i].gameObject.name);
        }
    }

    [Fact]
    public void AimFacesTheNearestTarget()
    {
        aim arrow = Scenes.Make("Arrow").AddComponent<aim>();
        // (4,0,0) is nearest at distance 4, ahead of 10 and 20, so the arrow should face +x.
        foreach (Vector3 position in new[] { new Vector3(0, 0, 10), new Vector3(4, 0, 0), new Vector3(-20, 0, 0) })
        {
            GameObject target = Scenes.Make("Target");
            target.tag = "aim";
            target.transform.position = position;
        }
        Engine.Run(0.02f);
        AssertFacing(new Vector3(1, 0, 0), arrow.transform);
    }
}
