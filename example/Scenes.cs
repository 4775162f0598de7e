/*
 * Builds the objects of the menu and game scenes in code when SceneManager.LoadScene calls
 * Scenes.Build, and stores them in the static menu and gamePlay fields that the example and tests
 * read. Each scene class makes GameObjects through Make, adds components and fills the scripts'
 * public fields, so the scripts reach each other as scene files would link them. SceneObjects
 * keeps the panels and buttons made through Ui so that Shown can list the ones currently visible.
 * GamePlayScene builds its stations from the last to the first, so each station's next target
 * already exists when it is assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The scenes, made in code as their scene files would make them: the objects, components, tags and
// field links that a playthrough of level 1 touches, and no art.
public class Scenes
{
    /// <summary>
    /// Three levels in the game scene. The menu gets Levels - 1 = 2 lock buttons, for levels 2 and
    /// 3, since it makes no button for level 1.
    /// </summary>
    public const int Levels = 3;

    public static MenuScene menu;
    public static GamePlayScene gamePlay;

    public static void Build(string name)
    {
        if (name == "GamePlay")
        {
            gamePlay = new GamePlayScene();
        }
        else
        {
            menu = new MenuScene();
        }
    }

    public static GameObject Make(string name, bool active = true)
    {
        // The GameObject constructor registers the object with Engine.objects, so it takes part in
        // frame updates and tag searches until the next scene load.
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }
}

public class SceneObjects
{
    readonly List<GameObject> ui = new List<GameObject>();

    // A panel or button, listed so that the player's view can be printed.
    protected GameObject Ui(string name, bool active = false)
    {
        GameObject obj = Scenes.Make(name, active);
        ui.Add(obj);
        return obj;
    }

    public string Shown()
    {
        // activeInHierarchy drops both hidden and unloaded objects; when none is shown the result
        // is an empty string.
        return string.Join(", ", ui.FindAll(o => o.activeInHierarchy).ConvertAll(o => o.name));
    }
}

public class MenuScene : SceneObjects
{
    public Main main;

    public MenuScene()
    {
        main = Scenes.Make("Menu canvas").AddComponent<Main>();
        main.btnSound = main.gameObject.AddComponent<AudioSource>();
        main.mainMenu = Ui("Main menu");
        main.lvlSelection = Ui("Level selection");
        main.loadingPanl = Ui("Loading panel");
        main.playLvl = Ui("Play panel");
        main.exitPanel = Ui("Exit panel");
        main.title = Scenes.Make("Title");
        main.title.AddComponent<Animator>().enabled = false;
        main.LevelButtons = new GameObject[Scenes.Levels - 1];
        main.LevelImages = new GameObject[Scenes.Levels - 1];
        for (int i = 0; i < Scenes.Levels - 1; i++)
        {
            // Index i holds the button for level i + 2, so index 0 is the level 2 button that
            // Program.Show prints.
            main.LevelButtons[i] = Ui("Level " + (i + 2) + " button", true);
            // Locked at first; the menu test reads it as false right after the menu starts.
            main.LevelButtons[i].AddComponent<Button>().interactable = false;
            main.LevelImages[i] = Ui("Level " + (i + 2) + " lock", true);
        }
    }
}

public class GamePlayScene : SceneObjects
{
    public GameObject[] levels = new GameObject[Scenes.Levels];
    public GameObject car;
    public GameObject man;
    public GameObject traffic;
    public GameObject finish;
    public Text timerLabel;
    public Enter_Car enterCar;
    public cameCahnger cameraButton;
    public ControllerChange controls;
    public OpenStand stand;
    public PetrolTask petrol;
    public paintProcess wash;
    public steam steamStation;
    public paintProcess2 paint;

    public GamePlayScene()
    {
        GameObject objective = Ui("Objective panel");
        GameObject objectiveText = Ui("Objective text");
        GameObject failPanel = Ui("Fail panel");
        GameObject winPanel = Ui("Win panel");
        // No script field links this label, so it is tagged "Timr" for a tag search.
        timerLabel = Ui("Timer", true).AddComponent<Text>();
        timerLabel.gameObject.tag = "Timr";
        AudioSource sound = Scenes.Make("Sounds").AddComponent<AudioSource>();
        // Shared by the stations and GameEnd; the tests see each of them switch these controls off
        // while it works.
        GameObject carControls = Scenes.Make("Car controls", false);

        car = Scenes.Make("Police car");
        car.tag = "Player";
        // The collider is what Enter passes with the trigger message; GetComponent<Collider> finds
        // it because BoxCollider derives from Collider.
        car.AddComponent<BoxCollider>();
        car.AddComponent<Renderer>();
        Police_Lights lights = car.AddComponent<Police_Lights>();
        lights.red_Light = Scenes.Make("Red light");
        lights.blue_Light = Scenes.Make("Blue light");
        man = Scenes.Make("Man");
        man.tag = "Player";
        man.AddComponent<BoxCollider>();
        GameObject policeStation = Scenes.Make("Police station");
        traffic = Scenes.Make("Traffic");

        for (int i = 0; i < Scenes.Levels; i++)
        {
            // Levels start inactive and tagged "Win". In the tests, a saved LevelSelected of 2
            // activates levels[1], so the saved value is one more than the index.
            levels[i] = Scenes.Make("Level " + (i + 1), false);
            levels[i].tag = "Win";
            StartPoints start = levels[i].AddComponent<StartPoints>();
            start.text = objectiveText;
            start.ObjectivePanel = objective;
            start.car = car;
            // Start points sit 100 units apart on x. Level 2 (i = 1) puts the car at 105, the man
            // at 100 and the police station at 80.
            start.carDest = Point("Car start", 100 * i + 5);
            start.Man = man;
            start.ManDest = Point("Man start", 100 * i);
            start.Police_Station = policeStation;
            start.Police_Station_Dest = Point("Police station start", 100 * i - 20);
            start.others = new[] { traffic };
            TimeRequiredScript timer = levels[i].AddComponent<TimeRequiredScript>();
            timer.enabled = false;
            timer.time = 120;
            timer.time2 = 120;
            timer.levelfailed = failPanel;
            timer.WinPanel = winPanel;
            timer.btnSound = sound;
            timer.btnSound2 = sound;
        }
        Scenes.Make("Level loader").AddComponent<LevelLoad>().LevelsArray = levels;

        enterCar = Station<Enter_Car>("Car door", true);
        enterCar.driver = man;
        enterCar.driverCam = Scenes.Make("Driver camera");
        enterCar.carCam = Scenes.Make("Car camera", false);
        enterCar.carManager = carControls;
        enterCar.CarCanvas = Ui("Car canvas");
        // Walking view at first: the driver canvas is shown and the car canvas hidden until the
        // car is entered.
        enterCar.DriverCanvas = Ui("Driver canvas", true);
        enterCar.enterBtn = Ui("Enter car button");
        enterCar.enterBtn.AddComponent<Button>();
        enterCar.destinationCube = Scenes.Make("Destination", false);
        enterCar.camObj = Ui("Camera button");
        enterCar.cube = Scenes.Make("Route cube", false);
        enterCar.Arrow = Scenes.Make("Arrow", false);
        // The car camera's own Camera is first in the list, so the button cycles through the car,
        // top and rear cameras in that order.
        cameraButton = enterCar.camObj.AddComponent<cameCahnger>();
        cameraButton.cameras = new[]
        {
            enterCar.carCam.AddComponent<Camera>(),
            Scenes.Make("Top camera").AddComponent<Camera>(),
            Scenes.Make("Rear camera").AddComponent<Camera>()
        };
        controls = Ui("Control button", true).AddComponent<ControllerChange>();
        controls.steerIcon = Ui("Steering icon");
        controls.tiltIcon = Ui("Tilt icon", true);
        controls.sterCon = Ui("Steering wheel", true);
        controls.tiltCon = Ui("Tilt controls");

        stand = Station<OpenStand>("ID stand", true);
        stand.show_id = Ui("ID prompt");
        stand.old_Stnd = Scenes.Make("Old stand");
        stand.NewStnd = Scenes.Make("New stand", false);
        stand.stand_Anim = Scenes.Make("Stand barrier").AddComponent<Animator>();
        // The barrier waits disabled until the officer's salute is over; the tests find it enabled
        // after 1.1 seconds.
        stand.stand_Anim.enabled = false;
        stand.Police_Anim = Scenes.Make("Officer").AddComponent<Animator>();

        // Stations are built backwards (finish, paint, steam, wash, petrol) so that each nextObj
        // or destinationPoint already exists. The route then runs petrol, wash, steam, paint and
        // finally the finish, whose GameEnd wins the level when it is activated.
        finish = Scenes.Make("Finish", false);
        GameEnd end = finish.AddComponent<GameEnd>();
        end.winEngineButton = Ui("Finish button");
        end.carControls = carControls;
        end.PARTICLES = Scenes.Make("Particles", false);

        // Only the car door, the ID stand and the petrol station start active; paint, steam and
        // wash wait for the previous station to enable them.
        paint = Station<paintProcess2>("Paint station", false);
        paint.engineButtonOff = Ui("Paint: engine off button");
        paint.engineButtonOn = Ui("Paint: continue button");
        paint.carControls = carControls;
        paint.nextObj = finish;
        paint.colourWindow = Ui("Colour window");
        paint.okClrBtn = Ui("Colour OK button");

        steamStation = Station<steam>("Steam station", false);
        steamStation.engineButtonOff = Ui("Steam: engine off button");
        steamStation.steam1 = Scenes.Make("Steam 1", false);
        steamStation.steam2 = Scenes.Make("Steam 2", false);
        steamStation.engineButtonOnn = Ui("Steam: continue button");
        steamStation.carControls = carControls;
        steamStation.nextObj = paint.gameObject;
        steamStation.steamSound = sound;

        wash = Station<paintProcess>("Wash station", false);
        wash.washAnim = Scenes.Make("Lift").AddComponent<Animator>();
        wash.engineButtonOff = Ui("Wash: engine off button");
        wash.engineButtonOn = Ui("Wash: continue button");
        wash.carControls = carControls;
        wash.nextObj = steamStation.gameObject;
        wash.rotateObj = Scenes.Make("Brushes", false);
        wash.sound = sound;
        onRotation brushes = wash.rotateObj.AddComponent<onRotation>();
        brushes.obj1 = Brush();
        brushes.obj2 = Brush();
        brushes.obj3 = Brush();
        brushes.obj4 = Brush();
        brushes.obj5 = Brush();
        brushes.carBody = car;
        changeMaterial body = car.AddComponent<changeMaterial>();
        body.enabled = false;
        // Foam first, then Clean; the wash test sees the body's sharedMaterial go from Foam to
        // Clean.
        body.material = new[] { new Material { name = "Foam" }, new Material { name = "Clean" } };

        petrol = Station<PetrolTask>("Petrol station", true);
        petrol.engineButtonOff = Ui("Petrol: engine off button");
        petrol.carControls = carControls;
        petrol.progressBar = Ui("Fuel progress bar");
        petrol.progressBar.AddComponent<Image>();
        // timeText is the Text on the bar itself, which the petrol test reads for the Time text.
        petrol.progressBar.AddComponent<RadialProgressBar>().timeText = petrol.progressBar.AddComponent<Text>();
        petrol.engineButtonOnn = Ui("Petrol: engine on button");
        petrol.destinationPoint = wash.gameObject;
        petrol.nozzle = Scenes.Make("Nozzle in hand", false);
        petrol.nozzle2 = Scenes.Make("Nozzle on pump");
        petrol.manAnim = Scenes.Make("Attendant").AddComponent<Animator>();
        petrol.sound = sound;
    }

    static GameObject Point(string name, float x)
    {
        GameObject point = Scenes.Make(name);
        point.transform.position = new Vector3(x, 0, 0);
        // A yaw of 90 degrees turns forward from +z to +x, so every start point faces along +x.
        point.transform.rotation = Quaternion.Euler(0, 90, 0);
        return point;
    }

    static GameObject Brush()
    {
        GameObject brush = Scenes.Make("Brush");
        rotationnnn spin = brush.AddComponent<rotationnnn>();
        spin.enabled = false;
        spin.speed = 10;
        return brush;
    }

    // A trigger object with its script.
    static T Station<T>(string name, bool active) where T : MonoBehaviour, new()
    {
        GameObject obj = Scenes.Make(name, active);
        obj.AddComponent<BoxCollider>();
        return obj.AddComponent<T>();
    }
}
