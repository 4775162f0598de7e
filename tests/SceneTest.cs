using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine's state is static: each test starts from a clean scene, with what the game prints kept in log.
public class SceneTest
{
    protected readonly StringWriter log = new StringWriter();

    public SceneTest()
    {
        Engine.Reset();
        Scenes.menu = null;
        Scenes.gamePlay = null;
        SceneManager.builder = Scenes.Build;
        Console.SetOut(log);
    }

    // The level is loaded, its objective acknowledged, and its timer starts with the next frame.
    protected static GamePlayScene Play(int level)
    {
        PlayerPrefs.SetInt("LevelSelected", level);
        SceneManager.LoadScene("GamePlay");
        Engine.Run(1.1f);
        Scenes.gamePlay.levels[level - 1].GetComponent<StartPoints>().onClickOK();
        return Scenes.gamePlay;
    }

    protected static void Enter(Component trigger, GameObject player)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
    }

    protected static void AssertFacing(Vector3 direction, Transform transform)
    {
        Vector3 facing = transform.forward;
        Assert.Equal(direction.x, facing.x, 3);
        Assert.Equal(direction.y, facing.y, 3);
        Assert.Equal(direction.z, facing.z, 3);
    }
}
