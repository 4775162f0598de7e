/*
 * Checks each game script by building a scene or a few loose objects, pressing button methods,
 * sending trigger messages and running Engine.Run for set spans. Each test then asserts on active
 * flags, animator bools, saved values and the printed output held in log. The spans bracket each
 * script's delays, so a test fails if a script acts sooner or later than its window.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test for each thing the game does, from the menu to the debug helpers.
public class JobTests : SceneTest
{
    [Fact]
    public void MainMenuLeadsToTheLevelAndItsOtherButtons()
    {
        SceneManager.LoadScene("Menu");
        Main main = Scenes.menu.main;
        // After 1.1 seconds the menu's Start has run and the title animator has been switched on.
        Engine.Run(1.1f);
        Assert.True(main.mainMenu.activeSelf);
        Assert.True(main.title.GetComponent<Animator>().enabled);
        Assert.False(main.LevelButtons[0].GetComponent<Button>().interactable);

        main.onClick_Exit();
        Assert.True(main.exitPanel.activeSelf);
        main.quit_No();
        Assert.False(main.exitPanel.activeSelf);
        main.MoreGames();
        main.RateUs();
        main.quit_Yes();
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer", log.ToString());
        Assert.Contains("Open URL: https://play.google.com/store/apps/details", log.ToString());
        Assert.Contains("Application quit", log.ToString());

        main.Onplay();
        Assert.False(main.mainMenu.activeSelf);
        Assert.True(main.lvlSelection.activeSelf);
        // Play also requests an interstitial ad, which shows only as the printed request.
        Assert.Contains("interstitial requested", log.ToString());
        main.back1();
        Assert.True(main.mainMenu.activeSelf);
        main.Onplay();
        main.SelectLevel(1);
        Assert.True(main.playLvl.activeSelf);
        // Back from the play panel returns to the main menu, not to level selection.
        main.clickBck();
        Assert.False(main.playLvl.activeSelf);
        Assert.True(main.mainMenu.activeSelf);

        main.SelectLevel(1);
        main.load();
        Assert.True(main.loadingPanl.activeSelf);
        // The scene switch is delayed: at 1.9 seconds the game scene has not been built, and at
        // 2.1 seconds it has.
        Engine.Run(1.9f);
        Assert.Null(Scenes.gamePlay);
        Engine.Run(0.2f);
        Assert.NotNull(Scenes.gamePlay);
        // The chosen level number, 1, is what load saves for the game scene to read.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelSelected"));
    }

    [Fact]
    public void LevelStartActivatesTheSelectedLevelAtItsStartPoints()
    {
        // Saved before the load, so the game scene opens level 2, which is levels[1].
        PlayerPrefs.SetInt("LevelSelected", 2);
        SceneManager.LoadScene("GamePlay");
        GamePlayScene play = Scenes.gamePlay;
        StartPoints start = play.levels[1].GetComponent<StartPoints>();
        // One short run calls every Start, which places the car, the man and the police station at
        // level 2's points.
        Engine.Run(0.1f);
        Assert.False(play.levels[0].activeSelf);
        Assert.True(play.levels[1].activeSelf);
        // For i = 1 the car's point is at (105, 0, 0), facing +x because of its 90 degree yaw.
        Assert.Equal(start.carDest.transform.position, play.car.transform.position);
        AssertFacing(start.carDest.transform.forward, play.car.transform);
        Assert.Equal(start.ManDest.transform.position, play.man.transform.position);
        Assert.Equal(start.Police_Station_Dest.transform.position, start.Police_Station.transform.position);
        Assert.False(play.traffic.activeSelf);
        Assert.False(start.ObjectivePanel.activeSelf);

        // The objective panel appears only after a delay, within 1.1 seconds of the load.
        Engine.Run(1f);
        Assert.True(start.ObjectivePanel.activeSelf);
        start.onClickOK();
        Assert.False(start.ObjectivePanel.activeSelf);
        Assert.True(start.GetComponent<TimeRequiredScript>().enabled);
    }

    [Fact]
    public void TimerCountsDownUntilTheFinishWinsTheLevel()
    {
        GamePlayScene play = Play(1);
        GameEnd end = play.finish.GetComponent<GameEnd>();
        Engine.Run(2.1f);
        // The 120-second timer reads 1:57 here, which checks both the countdown and its
        // minutes:seconds format.
        Assert.Equal("1:57", play.timerLabel.text);

        play.finish.SetActive(true);
        // Activating the finish starts GameEnd at once: particles come on and car controls go off
        // within one short run.
        Engine.Run(0.1f);
        Assert.True(end.PARTICLES.activeSelf);
        Assert.False(end.carControls.activeSelf);
        // By 3.1 seconds Level2 is saved as 1, the win panel shows and time still runs at scale 1.
        // By 4.1 seconds the scale is 0.
        Engine.Run(3f);
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        Assert.True(play.levels[0].GetComponent<TimeRequiredScript>().WinPanel.activeSelf);
        Assert.False(end.PARTICLES.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Engine.Run(1f);
        Assert.Equal(0f, Time.timeScale);
        // At scale 0 Engine.Run's deltaTime is 0, so two more seconds must leave the label
        // unchanged.
        string shown = play.timerLabel.text;
        Engine.Run(2f);
        Assert.Equal(shown, play.timerLabel.text);
    }

    [Fact]
    public void EnteringTheCarSwitchesFromWalkingToDriving()
    {
        GamePlayScene play = Play(1);
        Enter_Car door = play.enterCar;
        Enter(door, play.man);
        Assert.True(door.enterBtn.activeSelf);

        // Pressing enter swaps walking for driving in one call. The man, driver camera and driver
        // canvas go off; the car camera, controls, canvas, arrow and destination come on.
        door.onClickButton();
        Assert.False(play.man.activeSelf);
        Assert.False(door.driverCam.activeSelf);
        Assert.True(door.carCam.activeSelf);
        Assert.True(door.carManager.activeSelf);
        Assert.True(door.CarCanvas.activeSelf);
        Assert.False(door.DriverCanvas.activeSelf);
        Assert.True(door.Arrow.activeSelf);
        Assert.True(door.destinationCube.activeSelf);
        Assert.False(door.enterBtn.GetComponent<Button>().enabled);
        // The route cube is the one delayed part: off at once, then on within 1.1 seconds, when
        // the door also turns itself off.
        Assert.False(door.cube.activeSelf);
        Engine.Run(1.1f);
        Assert.True(door.cube.activeSelf);
        Assert.False(door.gameObject.activeSelf);
    }

    [Fact]
    public void IdCheckStandSalutesThenOpens()
    {
        GamePlayScene play = Play(1);
        OpenStand stand = play.stand;
        Enter(stand, play.car);
        Assert.True(stand.show_id.activeSelf);

        // The salute bool is set at once. The barrier animator waits about a second, and the stand
        // hides between 1.1 and 2.6 seconds.
        stand.onClick_Ok();
        Assert.False(stand.show_id.activeSelf);
        Assert.True(stand.Police_Anim.GetBool("Salu"));
        Assert.False(stand.stand_Anim.enabled);
        Engine.Run(1.1f);
        Assert.True(stand.stand_Anim.enabled);
        Assert.True(stand.gameObject.activeSelf);
        Engine.Run(1.5f);
        Assert.False(stand.gameObject.activeSelf);
    }

    [Fact]
    public void PetrolStationFillsTheCarOverTheProgressBar()
    {
        GamePlayScene play = Play(1);
        PetrolTask petrol = play.petrol;
        Enter(petrol, play.car);
        Assert.True(petrol.engineButtonOff.activeSelf);

        petrol.onClick();
        Assert.False(petrol.carControls.activeSelf);
        Assert.True(petrol.manAnim.GetBool("Aim"));
        Assert.True(petrol.nozzle.activeSelf);
        Assert.False(petrol.nozzle2.activeSelf);
        // The bar and the pump sound start within 2.1 seconds of the click.
        Engine.Run(2.1f);
        Assert.True(petrol.progressBar.activeSelf);
        Assert.True(petrol.sound.isPlaying);
        Engine.Run(5f);
        // At 7.1 seconds the fill is near half and the text starts with Time4.9; the 0.45 to 0.55
        // range allows for the 0.02-second frames.
        Assert.InRange(petrol.progressBar.GetComponent<Image>().fillAmount, 0.45f, 0.55f);
        Assert.StartsWith("Time4.9", petrol.progressBar.GetComponent<Text>().text);
        // By 13.1 seconds the bar is gone, the attendant stops aiming and the engine-on button
        // waits for onClick2.
        Engine.Run(6f);
        Assert.False(petrol.progressBar.activeSelf);
        Assert.False(petrol.manAnim.GetBool("Aim"));
        Assert.True(petrol.engineButtonOnn.activeSelf);

        petrol.onClick2();
        Assert.True(petrol.carControls.activeSelf);
        // onClick2 hands on to the wash station through destinationPoint and turns the petrol
        // station off.
        Assert.True(petrol.destinationPoint.activeSelf);
        Assert.False(petrol.gameObject.activeSelf);
    }

    [Fact]
    public void WashLiftsSpinsAndCleansTheCar()
    {
        GamePlayScene play = Play(1);
        paintProcess wash = play.wash;
        onRotation brushes = wash.rotateObj.GetComponent<onRotation>();
        Renderer body = play.car.GetComponent<Renderer>();
        GameObject sign = Scenes.Make("Sign");
        // A separate sign with rotation2 at speed 1 checks that spin helper alongside the wash.
        sign.AddComponent<rotation2>().speed = 1;
        // The wash starts inactive in the scene, so it is switched on by hand here.
        wash.gameObject.SetActive(true);
        Enter(wash, play.car);
        Assert.True(wash.engineButtonOff.activeSelf);

        wash.onClickButton();
        Assert.True(wash.washAnim.GetBool("up"));
        Assert.False(wash.carControls.activeSelf);
        Engine.Run(0.9f);
        // After 0.9 seconds the sign faces (0.71, 0, 0.71), 45 degrees between +z and +x.
        AssertFacing(new Vector3(MathF.Sqrt(0.5f), 0, MathF.Sqrt(0.5f)), sign.transform);
        // Timeline from the click: brushes and sound at 2.1 s, brushes turned at 2.6 s, the fifth
        // brush stopped and the body Foam at 6.2 s, Clean at 6.7 s, and the lift down with the
        // continue button at 7.7 s.
        Engine.Run(1.2f);
        Assert.True(wash.rotateObj.activeSelf);
        Assert.True(wash.sound.isPlaying);
        Engine.Run(0.5f);
        Assert.NotEqual(Quaternion.identity, brushes.obj1.transform.rotation);
        Engine.Run(3.6f);
        Assert.False(brushes.obj5.GetComponent<rotationnnn>().enabled);
        Assert.Equal("Foam", body.sharedMaterial.name);
        Engine.Run(0.5f);
        Assert.Equal("Clean", body.sharedMaterial.name);
        Engine.Run(1f);
        Assert.False(wash.rotateObj.activeSelf);
        Assert.True(wash.washAnim.GetBool("down"));
        Assert.True(wash.engineButtonOn.activeSelf);

        wash.onClickBtn2();
        Assert.True(wash.nextObj.activeSelf);
        Assert.True(wash.carControls.activeSelf);
        Assert.False(wash.gameObject.activeSelf);
    }

    [Fact]
    public void PaintStationTakesAColourAndHandsOn()
    {
        GamePlayScene play = Play(1);
        paintProcess2 paint = play.paint;
        // Paint starts inactive, so it is switched on by hand; the whole exchange is three clicks
        // with no waiting.
        paint.gameObject.SetActive(true);
        Enter(paint, play.car);
        Assert.True(paint.engineButtonOff.activeSelf);

        paint.onClick();
        Assert.True(paint.colourWindow.activeSelf);
        Assert.True(paint.okClrBtn.activeSelf);
        Assert.False(paint.carControls.activeSelf);
        paint.onClick2();
        Assert.False(paint.colourWindow.activeSelf);
        Assert.True(paint.engineButtonOn.activeSelf);
        paint.onClick3();
        Assert.True(paint.carControls.activeSelf);
        Assert.True(play.finish.activeSelf);
        Assert.False(paint.gameObject.activeSelf);
    }

    [Fact]
    public void SteamStationSteamsFiveSecondsAndHandsOn()
    {
        GamePlayScene play = Play(1);
        steam station = play.steamStation;
        station.gameObject.SetActive(true);
        Enter(station, play.car);
        Assert.True(station.engineButtonOff.activeSelf);

        station.onClickEnter();
        Assert.True(station.steam1.activeSelf);
        Assert.True(station.steamSound.isPlaying);
        Assert.False(station.carControls.activeSelf);
        // Five seconds of steam, then the continue button, all within 5.1 seconds.
        Engine.Run(5.1f);
        Assert.False(station.steam2.activeSelf);
        Assert.True(station.engineButtonOnn.activeSelf);
        station.onClick2();
        Assert.True(play.paint.gameObject.activeSelf);
        Assert.False(station.gameObject.activeSelf);
    }

    [Fact]
    public void RouteGuidanceLeadsTheWay()
    {
        GameObject player = Scenes.Make("Player car");
        player.tag = "Player";
        player.AddComponent<BoxCollider>();
        cubeManager cube = Scenes.Make("Cube 1").AddComponent<cubeManager>();
        cube.next_Cube = Scenes.Make("Cube 2", false);
        forCars area = Scenes.Make("Waypoint area").AddComponent<forCars>();
        area.wp = new[] { Scenes.Make("Waypoint", false) };
        GameObject arrow = Scenes.Make("Arrow");
        Scenes.Make("Arrows").AddComponent<offArrow>().arrow = new[] { arrow };
        GameObject target = Scenes.Make("Target");
        target.tag = "aim";
        // The aim target is at (0, 0, -4) and the follower at the origin, so after looking at the
        // target the follower faces (0, 0, -1).
        target.transform.position = new Vector3(0, 0, -4);
        targetFollow follower = Scenes.Make("Follower").AddComponent<targetFollow>();

        // Reaching a route cube shows the next cube and hides the cube itself.
        Enter(cube, player);
        Assert.True(cube.next_Cube.activeSelf);
        Assert.False(cube.gameObject.activeSelf);
        Enter(area, player);
        Assert.True(area.wp[0].activeSelf);
        // Leaving the waypoint area hides its waypoints again; the exit is sent as a message, like
        // the entry.
        area.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
        Assert.False(area.wp[0].activeSelf);
        Engine.Run(0.1f);
        Assert.False(arrow.activeSelf);
        Assert.Same(target.transform, follower.target);
        AssertFacing(new Vector3(0, 0, -1), follower.transform);
    }

    [Fact]
    public void ControlModeSwitchesBetweenTiltAndSteering()
    {
        ControllerChange controls = Play(1).controls;
        // The saved Control value is 1 for tilt and 0 for steering, and each mode shows the other
        // mode's icon.
        controls.onTiltControl();
        Assert.Equal(1, PlayerPrefs.GetInt("Control"));
        Assert.True(controls.tiltCon.activeSelf);
        Assert.False(controls.sterCon.activeSelf);
        Assert.True(controls.steerIcon.activeSelf);
        Assert.False(controls.tiltIcon.activeSelf);
        controls.onSteeringControl();
        Assert.Equal(0, PlayerPrefs.GetInt("Control"));
        Assert.False(controls.tiltCon.activeSelf);
        Assert.True(controls.sterCon.activeSelf);
        Assert.False(controls.steerIcon.activeSelf);
        Assert.True(controls.tiltIcon.activeSelf);
    }

    [Fact]
    public void CameraButtonStepsThroughTheCamerasAndWraps()
    {
        cameCahnger button = Play(1).cameraButton;
        button.gameObject.SetActive(true);
        // A short run lets Start leave only the first camera on.
        Engine.Run(0.1f);
        // Expected active index after 0, 1, 2 and 3 clicks; the third click wraps back to camera
        // 0.
        foreach (int expected in new[] { 0, 1, 2, 0 })
        {
            for (int i = 0; i < button.cameras.Length; i++)
            {
                Assert.Equal(i == expected, button.cameras[i].gameObject.activeSelf);
            }
            button.onClickChange();
        }
    }

    [Fact]
    public void CutSceneHandsOverToThePlayerCameraAndDialogue()
    {
        onCameraScene scene = Scenes.Make("Cut scene director").AddComponent<onCameraScene>();
        scene.cutScene = Scenes.Make("Cut scene");
        scene.PlayerCam = Scenes.Make("Player camera");
        scene.dialouge = Scenes.Make("Dialogue");
        // The cut scene hands over between 8.9 and 9.1 seconds.
        Engine.Run(8.9f);
        Assert.False(scene.dialouge.activeSelf);
        Assert.False(scene.PlayerCam.activeSelf);
        Assert.True(scene.cutScene.activeSelf);
        Engine.Run(0.2f);
        Assert.True(scene.dialouge.activeSelf);
        Assert.True(scene.PlayerCam.activeSelf);
        Assert.False(scene.cutScene.activeSelf);
        scene.click_Close();
        Assert.False(scene.dialouge.activeSelf);
    }

    [Fact]
    public void PoliceLightsSwapEveryHalfSecond()
    {
        Police_Lights lights = Play(1).car.GetComponent<Police_Lights>();
        // Checked at 0, 0.5, 1.0 and 1.5 seconds: red is on at even steps and blue at odd ones.
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(i % 2 == 0, lights.red_Light.activeSelf);
            Assert.Equal(i % 2 == 1, lights.blue_Light.activeSelf);
            Engine.Run(0.5f);
        }
    }

    [Fact]
    public void TextureScriptsStepTheCarTexturesAndSurfaces()
    {
        Texture[] textures = { new Texture(), new Texture(), new Texture() };
        GameObject body = Scenes.Make("Body");
        body.AddComponent<Renderer>();
        startTextures start = body.AddComponent<startTextures>();
        start.enabled = false;
        start.textures = textures;
        // Starting at the last of three textures, the body's first step must wrap to textures[0],
        // which the first assert checks.
        start.currentTexture = 2;
        Scenes.Make("Start textures").AddComponent<On_startTex>().body = body;
        GameObject[] surfaces = { Scenes.Make("Surface", false) };
        Scenes.Make("Show surfaces").AddComponent<surfTexturess>().Surftexture = surfaces;
        surfTextures2 hide = Scenes.Make("Hide surfaces", false).AddComponent<surfTextures2>();
        hide.Surftexture = surfaces;
        hide.car1 = Car(Scenes.Make("Car 1"), textures);
        hide.car2 = Car(Scenes.Make("Car 2"), textures);
        hide.car3 = Car(Scenes.Make("Car 3"), textures);
        hide.car4 = Car(Scenes.Make("Car 4"), textures);
        hide.car5 = Car(Scenes.Make("Car 5"), textures);
        GameObject player = Scenes.Make("Player");
        player.tag = "Player";
        player.AddComponent<Renderer>();
        // Objects tagged Player get textures[1] from TextureSwipe.
        Scenes.Make("Swipe").AddComponent<TextureSwipe>().texture = textures[1];

        Engine.Run(0.1f);
        Assert.Same(textures[0], body.GetComponent<Renderer>().material.mainTexture);
        Assert.Same(textures[1], player.GetComponent<Renderer>().material.mainTexture);
        // The surfaces show within 3.1 seconds. The hiding script starts inactive; once switched
        // on, it hides them and sets every car to textures[0] within 3.1 seconds.
        Engine.Run(3f);
        Assert.True(surfaces[0].activeSelf);
        hide.gameObject.SetActive(true);
        Engine.Run(3.1f);
        Assert.False(surfaces[0].activeSelf);
        foreach (GameObject car in new[] { hide.car1, hide.car2, hide.car3, hide.car4, hide.car5 })
        {
            Assert.Same(textures[0], car.GetComponent<Renderer>().material.mainTexture);
        }
    }

    [Fact]
    public void DebugHelpersLogOnlyWhileActive()
    {
        testScript test = Scenes.Make("Tester").AddComponent<testScript>();
        test.obj = Scenes.Make("Watched");
        // timerOffff gets one second, which the 1.1-second run covers.
        Scenes.Make("Waiter").AddComponent<timerOffff>().time = 1f;
        Engine.Run(1.1f);
        test.onClick();
        Assert.Contains("active", log.ToString());
        // The output is cleared so the second check sees only what the inactive case prints.
        log.GetStringBuilder().Clear();
        test.obj.SetActive(false);
        test.onClick();
        Assert.DoesNotContain("active", log.ToString());
    }

    // A car whose renderer waits for a texture script to be enabled, starting from the last texture.
    static GameObject Car(GameObject car, Texture[] textures)
    {
        car.AddComponent<Renderer>();
        TextureChange change = car.AddComponent<TextureChange>();
        change.enabled = false;
        change.textures = textures;
        // For three textures this is index 2, so the first change wraps to textures[0].
        change.currentTexture = textures.Length - 1;
        return car;
    }
}
