// The scenes of the build list, as Unity would load them from the game's scene files: each builds the objects,
// tags, prefabs and button wiring that the game's scripts look up. The example and the tests load them.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using VelraVel.Common.Core.InHouseAd;

/// <summary>
/// Each builder runs while Engine holds messages, creating objects and setting the fields a scene
/// file would hold; no script wakes until the whole scene is built.
/// </summary>
public static class Scenes
{
    // The game's id on the in-house promotion server, and its Unity Ads game id.
    public const string GameIdentifier = "mobile-hard";
    public const string UnityAdsId = "1480530";

    // The phone held still, tilted toward the player: no steering.
    public static readonly Vector3 PhoneAtRest = new Vector3(0, -0.8f, -0.6f);

    /// <summary>
    /// The order gives the build-list indices that Application.LoadLevel(int) takes: 0 is MainMenu,
    /// 1 to 20 the jumps, 21 Level Select. Jump 1 is named Main, the others by number, so jump 3 is
    /// index 3, named Jump 3.
    /// </summary>
    public static void Add()
    {
        Engine.AddScene("MainMenu", MainMenu);
        for (var level = 1; level <= 20; level++)
        {
            // A fresh local each pass: the for variable is one variable shared by all the lambdas
            // and is 21 once the loop ends, so capturing it would build jump 21 for every scene.
            var jump = level;
            Engine.AddScene(level == 1 ? "Main" : "Jump " + level, () => Jump(jump));
        }
        Engine.AddScene("Level Select", LevelSelect);
    }

    static void MainMenu()
    {
        // The promotion script's game id is a private serialized field, so it is written through
        // Set.
        Set(Obj("Promotions").AddComponent<InHouseAd>(), "_gameIdentifier", GameIdentifier);
        Obj("AdmobAdListener").AddComponent<AdmobAdListener>();
        Set(Obj("AdvertManager").AddComponent<AdvertManager>(), "_unityAdsId", UnityAdsId);
        Banner("InHouseAd");
        var menu = Obj("Menu");
        var inst = menu.AddComponent<Inst>();
        inst.Instruction = Obj("Instruction");
        Button("Start").onClick.AddListener(menu.AddComponent<Startgame>().StartGame);
        Button("How to play").onClick.AddListener(inst.HowTopPlay);
        Button("Exit").onClick.AddListener(inst.Exit);
        Button("Main").onClick.AddListener(menu.AddComponent<ButtonSpeedUp>().Test);
        var title = Obj("Title");
        title.AddComponent<Image>().color = Color.clear;
        title.AddComponent<ImageFade>();
        Obj("Ring").AddComponent<MockUp_Design>();
    }

    static void LevelSelect()
    {
        var menu = Obj("Level Select");
        var events = menu.AddComponent<EventManger>();
        var colors = menu.AddComponent<ButtonColorController>();
        var scores = menu.AddComponent<HighScores>();
        (events.images, colors.buttons, scores.HScores) = (new GameObject[20], new Button[20], new Text[20]);
        for (var n = 1; n <= 20; n++)
        {
            var button = colors.buttons[n - 1] = Button("Jump " + n);
            // Binds the EventManger method named Button plus the number, Button7 for n = 7;
            // CreateDelegate throws if no instance method of that name fits UnityAction, and the
            // exception leaves the scene build.
            button.onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), events, "Button" + n));
            // The Best text is a child of the jump's button, which is where Program's Row reads
            // it.
            scores.HScores[n - 1] = Text("Best", button.transform);
            var panel = events.images[n - 1] = Obj("Panel " + n);
            var go = panel.AddComponent<GoButton>();
            go.a = n;
            // Each panel's Go button calls the GoButton on that same panel, not one on the menu.
            Button("Go", panel.transform).onClick.AddListener(go.button);
        }
        Button("Back").onClick.AddListener(menu.AddComponent<Back>().BackB);
        var canvas = Obj("InHouseDUMPCANVAS").AddComponent<InHouseDUMPCANVAS>();
        var banner = Banner("Banner", canvas.transform);
        // Both private arrays hold the one banner: the RawImage and the Button that Banner put on
        // the same object.
        Set(canvas, "banners", new[] { banner });
        Set(canvas, "buttons", new[] { banner.GetComponent<Button>() });
    }

    /// <summary>
    /// The plane, at height 5000, carries the DistanceCalc and the DistanceManager tag that
    /// Program's Fallen looks up; the diver starts at its position.
    /// </summary>
    static void Jump(int level)
    {
        // The plane holds the diver until the jump sets gravity.
        Physics.gravity = Vector3.zero;
        var plane = Obj("Plane", tag: "DistanceManager");
        plane.transform.position = new Vector3(0, 5000, -16);
        var distance = plane.AddComponent<DistanceCalc>();
        var diver = Obj("Diver", tag: "Player");
        diver.transform.position = plane.transform.position;
        (distance.PlayerTransform, distance.target) = (diver.transform, plane.transform);
        // Drag starts at 0.35; Program prints drag after Speed Up, Slow Down and the chute, to
        // compare with this value.
        diver.AddComponent<Rigidbody>().drag = 0.35f;
        diver.AddComponent<Animation>();
        diver.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
        var character = diver.AddComponent<Character>();
        (character.dist_manager, character.Parachut) = (plane, Obj("Parachute", diver.transform));
        var camera = Obj("Main Camera").AddComponent<CameraScript>();
        camera.target = camera.player = diver;
        character.Timer = Obj("Timer");
        character.Timer.AddComponent<TimerGUI>();

        Button("JumpButton", tag: "JumpButton").onClick.AddListener(character.ToJump);
        var chute = Button("ParachuteButton", tag: "ParachuteButton");
        // The chute button starts disabled with a grey label; Program waits for it to become
        // interactable before pressing it.
        chute.interactable = false;
        Text("Label", chute.transform).color = new Color(0.5f, 0.5f, 0.5f, 1);
        chute.onClick.AddListener(character.ActivateChute);
        Button("Speed Up").onClick.AddListener(character.SpeedUp);
        Button("Slow Down").onClick.AddListener(character.SlowDown);
        Text("HUD").gameObject.AddComponent<Extra>();

        var pause = Button("Pause");
        var pauseButton = pause.gameObject.AddComponent<PauseButton>();
        pause.onClick.AddListener(pauseButton.Pause);
        var paused = pauseButton.PausedScreen = Obj("Paused");
        Button("Resume", paused.transform).onClick.AddListener(pauseButton.Resume);
        Button("Restart", paused.transform).onClick.AddListener(pauseButton.Restart);
        Button("Quit", paused.transform).onClick.AddListener(pauseButton.Quit);

        // Next and Time on the results panel both use the same Timer object that the Character
        // holds.
        var results = character.results = Obj("Results");
        var next = Button("Next", results.transform);
        var loader = next.gameObject.AddComponent<ButtonLoadLevels>();
        loader.TimerFind = character.Timer;
        next.onClick.AddListener(loader.nextLevel);
        Text("Time", results.transform).gameObject.AddComponent<TimeTraveled>().Timer = character.Timer;
        var bonus = Obj("Bonus").AddComponent<Bonus>();
        (bonus.b1, bonus.b2) = (Obj("Badge 2500", results.transform), Obj("Badge 5000", results.transform));

        character.gameOver = Obj("Game Over");
        Retry(character.gameOver.transform);
        Text("High Score", character.gameOver.transform).gameObject.AddComponent<HighScore_GUI>();
        var failed = Obj("Level Failed", tag: "LevelFailed");
        Retry(failed.transform);
        Button("Back", failed.transform).onClick.AddListener(failed.AddComponent<Back>().BackB);
        Obj("Sound Effect", tag: "SoundEffect").AddComponent<AudioSource>();
        Obj("Wind Sound", tag: "WindSound").AddComponent<AudioSource>();
        // Jumps 6 to 20 get obstacles and six rings per segment; jumps 1 to 5 get one ring and no
        // obstacles.
        Sky(level >= 6);
    }

    static void Retry(Transform panel)
    {
        var retry = Button("Retry", panel);
        retry.onClick.AddListener(retry.gameObject.AddComponent<GameOverButton>().gameOver_OnClick);
    }

    // Segments of sky, one below the other, each with rings; from jump 6 on, with obstacles; then the landing area.
    static void Sky(bool obstacles)
    {
        // The two ring kinds become prefabs, out of the scene, and every RingManager gets this
        // same array as selectorArr.
        var rings = new[] { Ring<Rings>("Rings"), Ring<Octa_Ring>("Octa_Ring") };
        var landing = Obj("Landing Area", tag: "Center");
        Trigger(landing, new Vector3(100, 2, 100));
        landing.AddComponent<LandingAreaSys>();
        landing.AddComponent<LandingArea>();
        Zone<Area_Side>(landing, 30);
        Zone<Area_Center>(landing, 10);
        // Prefab takes the area and its two zones out of the scene; the segments keep a reference
        // to it in their Landing_Area fields.
        Engine.Prefab(landing);
        // Each segment spawns the other: a prefab that named itself would be pointed at its own copy.
        var (first, second) = (Segment(obstacles, rings, landing), Segment(obstacles, rings, landing));
        Spawns(first, second);
        Spawns(second, first);
        ((GameObject)UnityEngine.Object.Instantiate(first, new Vector3(0, 4990, 0), Quaternion.identity)).name = first.name;
    }

    static GameObject Ring<T>(string name) where T : Component
    {
        var ring = Obj(name);
        Trigger(ring, new Vector3(12, 1, 12));
        ring.AddComponent<T>();
        return Engine.Prefab(ring);
    }

    // A landing zone, a square of the given side just above the landing area's own trigger.
    static void Zone<T>(GameObject landing, float side) where T : Component
    {
        // The zone takes its type's name, Area_Side or Area_Center here, and sits 1 above the
        // area's origin; sides 30 and 10 give two squares on one centre, the smaller inside the
        // larger.
        var zone = Obj(typeof(T).Name, landing.transform);
        zone.transform.localPosition = new Vector3(0, 1, 0);
        Trigger(zone, new Vector3(side, 1, side));
        zone.AddComponent<T>();
    }

    static GameObject Segment(bool obstacles, GameObject[] rings, GameObject landing)
    {
        var segment = Obj(obstacles ? "Background_2" : "Background");
        // Bounds are position plus center, plus or minus half the size, so this trigger spans y
        // from 240.5 to 239.5 below the segment's origin and 400 across.
        Trigger(segment, new Vector3(400, 1, 400)).center = new Vector3(0, -240, 0);
        if (obstacles)
            segment.AddComponent<TestBackground>().Landing_Area = landing;
        else
            segment.AddComponent<BackGroundManager>().Landing_Area = landing;
        // From jump 6, six rings a segment, 20 m apart, for the 25000 target; before it, one.
        for (var n = 1; n <= (obstacles ? 6 : 1); n++)
        {
            var manager = Obj("RingManager", segment.transform);
            // Managers sit 20, 40 and so on down to 120 below the segment with obstacles, or only
            // at 20 without.
            manager.transform.localPosition = new Vector3(0, -20 * n, 0);
            Trigger(manager, new Vector3(400, 1, 400));
            manager.AddComponent<RingManager>().selectorArr = rings;
        }
        if (obstacles)
        {
            var obstaclesManager = segment.AddComponent<ObstaclesManager>();
            (obstaclesManager.Obs1, obstaclesManager.Obs2, obstaclesManager.Obs3) = (Obstacle(segment, -8), Obstacle(segment, 0), Obstacle(segment, 8));
        }
        return Engine.Prefab(segment);
    }

    static void Spawns(GameObject segment, GameObject next)
    {
        // Segment puts exactly one of the two scripts on each segment, so the TestBackground
        // lookup is reached only for obstacle segments.
        var manager = segment.GetComponent<BackGroundManager>();
        if (manager != null)
            manager.bGround = next;
        else
            segment.GetComponent<TestBackground>().Level = next;
    }

    static GameObject Obstacle(GameObject segment, float x)
    {
        var obstacle = Obj("Obstacle", segment.transform);
        obstacle.transform.localPosition = new Vector3(x, -170, 0);
        Trigger(obstacle, new Vector3(6, 2, 6));
        obstacle.AddComponent<Obstacles>();
        return obstacle;
    }

    /// <summary>
    /// The parent is set before localPosition is zeroed, so a child lands on its parent's origin
    /// and a root on the world origin.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = Vector3.zero;
        return gameObject;
    }

    static Button Button(string name, Transform parent = null, string tag = "Untagged")
    {
        var button = Obj(name, parent, tag);
        button.AddComponent<Image>();
        return button.AddComponent<Button>();
    }

    static Text Text(string name, Transform parent = null) => Obj(name, parent).AddComponent<Text>();

    /// <summary>
    /// The banner starts fully transparent and carries its own Button, the one LevelSelect fetches
    /// with GetComponent.
    /// </summary>
    static RawImage Banner(string name, Transform parent = null)
    {
        var banner = Obj(name, parent).AddComponent<RawImage>();
        banner.color = Color.clear;
        banner.gameObject.AddComponent<Button>();
        return banner;
    }

    static BoxCollider Trigger(GameObject gameObject, Vector3 size)
    {
        var trigger = gameObject.AddComponent<BoxCollider>();
        (trigger.isTrigger, trigger.size) = (true, size);
        // Returned so Segment can set the trigger's center.
        return trigger;
    }

    // A [SerializeField] private field, as the scene file holds it.
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(script, value);
}
