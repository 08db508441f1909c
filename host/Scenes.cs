/*
 * Builds the game's scenes in code for the host. Register puts one builder per scene name into
 * Engine.Scenes, and Engine.Open runs that builder while loading the scene. Each builder creates
 * bare GameObjects with the components the scripts use and assigns the scripts' fields directly.
 * Table makes what both matches share and returns the camera's object. TournamentGame then looks
 * up by name the rods that Table made, so Table must run first. The helpers at the end make named
 * objects, positioned objects, inactive panels and power-up buttons.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene the scripts load, with only the objects that its scripts find, are wired to
/// or need to be clicked, and wires their fields as the scene would.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Scenes["Main"] = MainMenu;
        Engine.Scenes["Settings"] = Settings;
        // The Profile scene holds only its back button.
        Engine.Scenes["Profile"] = () => Add<changeScenetoMainFromAbout>("Back");
        Engine.Scenes["Lobby"] = Lobby;
        // The plain match puts the swipe control on the camera object that Table returns.
        Engine.Scenes["Game"] = () => Table().AddComponent<Swiper>();
        Engine.Scenes["TournamentLoadingScreen"] = TournamentLoadingScreen;
        Engine.Scenes["TournamentGame"] = TournamentGame;
    }

    static void MainMenu()
    {
        Fader("ObjectFader");
        Add<ChangeSceneToSettings>("Settings");
        Add<ChangeSceneToProfile>("Profile");
        Add<ChangeSceneToLobby>("Play");
        // The tournament button gets its out-of-balls panel, made inactive so that it starts
        // hidden.
        Add<ChangeSceneToTournamentLoadingScreen>("Tournament").OutOfBallsPanel = Inactive("OutOfBallsPanel");
        Add<ExitScript>("Exit");
    }

    /// <summary>
    /// The goal-count toggles start off; a toggle group isn't rebuilt.
    /// </summary>
    static void Settings()
    {
        ChangeSceneToMain back = Add<ChangeSceneToMain>("Back");
        back.GoalCount3 = Add<Toggle>("GoalCount3");
        back.GoalCount5 = Add<Toggle>("GoalCount5");
        back.GoalCountNoLimit = Add<Toggle>("GoalCountNoLimit");
        back.VibrationToggle = Add<Toggle>("VibrationToggle");
        // Each toggle script is handed the Toggle on its own object; MusicSlider gets both the
        // music toggle and the slider.
        back.VibrationToggle.gameObject.AddComponent<VibrationToggle>().myToggle = back.VibrationToggle;
        back.MusicToggle = Add<Toggle>("MusicToggle");
        Slider volume = Add<Slider>("MusicVolume");
        volume.value = 100;
        MusicSlider music = volume.gameObject.AddComponent<MusicSlider>();
        music.myToggle = back.MusicToggle;
        music.musicSlider = volume;
        Add<AudioSource>("GameMusic");
        back.SoundToggle = Add<Toggle>("SoundToggle");
        back.SoundToggle.gameObject.AddComponent<SoundToggle>().myToggle = back.SoundToggle;
        Add<AudioSource>("GoalSound");
        Add<AudioSource>("WhistleSound");
        Add<AudioSource>("HitSound");
    }

    static void Lobby()
    {
        Fader("SceneChanger");
        Add<ChangeSceneToGame>("Start");
        // The left side is evaluated first, so PlayerName is made before Player and then becomes
        // its child.
        Add<Text>("PlayerName").transform.parent = Add<SetupLocalPlayer>("Player").transform;
    }

    static void TournamentLoadingScreen()
    {
        Fader("SceneChanger");
        Text level = Add<Text>("LevelText");
        level.text = "Level ";
        level.gameObject.AddComponent<LevelTextScript>().LevelText = level;
    }

    /// <summary>
    /// The table with the tournament's rules on the ball, its sounds, walls, goals, texts, panels
    /// and power-ups.
    /// </summary>
    static void TournamentGame()
    {
        // Table must come first, because the GameObject.Find calls below look up the rods it made.
        Table();
        GameObject keeper = GameObject.Find("BlueGoalKeeper");
        keeper.AddComponent<SwiperBlueGoalKeeper>();
        GameObject.Find("BlueMidfield").AddComponent<SwiperBlueMidfield>();
        GameObject.Find("BlueForward").AddComponent<SwiperBlueForward>();
        // Empty objects that carry nothing but their names.
        new GameObject("TableZone");
        new GameObject("Corners");
        new GameObject("Field");
        Add<AudioSource>("HitSound");
        Add<AudioSource>("GoalSound");
        AudioSource whistle = Add<AudioSource>("WhistleSound");
        whistle.gameObject.AddComponent<WhistleScript>().WhistleSound = whistle;
        // The goals lie at the table's ends: LeftGoal at z 1 behind the blue keeper (z 2), and
        // RightGoal at z 19 behind the red keeper (z 18). The walls stand at x 0 and x 10.
        Make("RightWall", 10, 1, 10).tag = "RightWall";
        Make("LeftWall", 0, 1, 10).tag = "LeftWall";
        Make("LeftGoal", 5, 1, 1).tag = "LeftGoalKeep";
        Make("RightGoal", 5, 1, 19).tag = "RightGoalKeep";

        // The tournament rules go on the ball that Table made. Their texts and panels are made
        // here, with the panels inactive, and the six rods are handed over by name.
        TournamentForceScript match = GameObject.Find("Ball").AddComponent<TournamentForceScript>();
        match.countText = Add<Text>("Score");
        match.goalText = Add<Text>("GoalText");
        match.BallsleftText = Add<Text>("BallsLeft");
        match.LosePanel = Inactive("LosePanel");
        match.NoBallLeftLosePanel = Inactive("NoBallLeftLosePanel");
        match.camera = Camera.main;
        match.BlueGoalKeeperBar = keeper;
        match.BlueMidfieldBar = GameObject.Find("BlueMidfield");
        match.BlueForwardBar = GameObject.Find("BlueForward");
        match.RedGoalKeeperBar = GameObject.Find("RedGoalKeeper");
        match.RedMidfieldBar = GameObject.Find("RedMidfield");
        match.RedForwardBar = GameObject.Find("RedForward");

        MakeBigScript big = PowerUp<MakeBigScript>("MakeBig");
        // PowerUp gave the button a Text, so GetComponent finds that sibling and the power-up
        // writes to its own button.
        big.text = big.GetComponent<Text>();
        big.keeperTransform = keeper.transform;
        big.goalKeeper = keeper;
        MakeSmall small = PowerUp<MakeSmall>("MakeSmall");
        small.text = small.GetComponent<Text>();
        // MakeSmall acts on the red keeper, while MakeBig and PowerUp act on the blue one.
        small.goalKeeper = match.RedGoalKeeperBar.transform;
        // A separate bar object, not the rod. With no parent, its local position is where it
        // stands.
        small.bar = new GameObject("RedKeeperBar").transform;
        small.bar.localPosition = new Vector3(-15.85f, 12.5f, -5.7848f);
        SmallGoalKeep goal = PowerUp<SmallGoalKeep>("SmallGoal");
        goal.text = goal.GetComponent<Text>();
        // Goal pieces for SmallGoalKeep near the low-z end: the upper post at x 5.242, the side
        // posts at 3.27 and 7.19 on either side of it, and the walls further out at 1.53 and
        // 8.711.
        goal.goalPostUp = Piece("GoalPostUp", new Vector3(5.242f, 2.05f, 1.64f), new Vector3(0.2f, 2.05f, 0.2f));
        goal.goalPostRight = Piece("GoalPostRight", new Vector3(7.19f, 0.85f, 1.59f), new Vector3(0.2f, 1.25f, 0.2f));
        goal.goalPostLeft = Piece("GoalPostLeft", new Vector3(3.27f, 0.85f, 1.59f), new Vector3(0.2f, 1.25f, 0.2f));
        goal.wallLeft = Piece("GoalWallLeft", new Vector3(1.53f, 0.52f, -0.35f), new Vector3(3.3f, 1.7f, 0.25f));
        goal.wallRight = Piece("GoalWallRight", new Vector3(8.711f, 0.52f, -0.35f), new Vector3(2.8f, 1.7f, 0.25f));
        PowerUpScript power = PowerUp<PowerUpScript>("PowerUp");
        power.keeperTransform = keeper.transform;
        power.goalKeeper = keeper;
    }

    /// <summary>
    /// What both matches share: the camera, the rods and their markers, the ball, the light and
    /// the pause menu. Returns the camera's object. A touch's point 1 unit ahead of the camera
    /// runs from z 11.2 at the screen's left edge to 9.1 at its right.
    /// </summary>
    static GameObject Table()
    {
        // The camera stands 4 high at x 4.5, near the ball's z of 10. Euler(60, 90, 0) turns its
        // forward (0, 0, 1) to (0.5, -0.87, 0), facing +x and tipped 60 degrees down.
        Camera camera = Add<Camera>("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(4.5f, 4, 10.15f);
        camera.transform.rotation = Quaternion.Euler(60, 90, 0);
        ShakeCamera shake = camera.gameObject.AddComponent<ShakeCamera>();
        shake.duration = 0.5f;
        shake.magnitute = 0.1f;
        shake.CameraAxis = CameraExtensions.CameraAxis.ALL;

        // The blue rods stand at z 2, 6 and 12 and the red ones at 18, 14 and 8. The ball starts
        // between them at z 10.
        Rod("BlueGoalKeeper", 5, 2).tag = "BlueGoalKeeper";
        Rod("BlueMidfield", 5.2f, 6).tag = "BlueMidfield";
        Rod("BlueForward", 5, 12).tag = "BlueForward";
        GameObject ball = Make("Ball", 5, 1.45f, 10);
        ball.tag = "Ball";
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();

        // Each red rod's AI gets the ball and marker transforms at the rod's height (y 1.5) and z.
        // The keeper's five markers are 1.5 apart around x 5 (2, 3.5, 5, 6.5, 8), with the Right
        // markers at the smaller x.
        TournamentAIScript redKeeper = Rod("RedGoalKeeper", 5, 18).AddComponent<TournamentAIScript>();
        redKeeper.ball = ball;
        redKeeper.endMarkerRight2 = Make("RedGoalKeeperRight2", 2, 1.5f, 18).transform;
        redKeeper.endMarkerRight = Make("RedGoalKeeperRight", 3.5f, 1.5f, 18).transform;
        redKeeper.endMarker = Make("RedGoalKeeperCentre", 5, 1.5f, 18).transform;
        redKeeper.endMarkerLeft = Make("RedGoalKeeperLeft", 6.5f, 1.5f, 18).transform;
        redKeeper.endMarkerLeft2 = Make("RedGoalKeeperLeft2", 8, 1.5f, 18).transform;
        // The midfield has three markers 1.1 apart around x 5.5 (4.4, 5.5, 6.6), though its rod
        // stands at x 5. Its bar field is its own object.
        TournamentAIMidfield redMidfield = Rod("RedMidfield", 5, 14).AddComponent<TournamentAIMidfield>();
        redMidfield.ball = ball;
        redMidfield.bar = redMidfield.gameObject;
        redMidfield.endMarkerRight = Make("RedMidfieldRight", 4.4f, 1.5f, 14).transform;
        redMidfield.endMarker = Make("RedMidfieldCentre", 5.5f, 1.5f, 14).transform;
        redMidfield.endMarkerLeft = Make("RedMidfieldLeft", 6.6f, 1.5f, 14).transform;
        TournamentForwardAI redForward = Rod("RedForward", 5, 8).AddComponent<TournamentForwardAI>();
        redForward.ball = ball;
        // The forward's markers are 1 apart next to the centre (4, 5, 6) and 2 apart further out
        // (2 and 8).
        redForward.endMarkerRight2 = Make("RedForwardRight2", 2, 1.5f, 8).transform;
        redForward.endMarkerRight = Make("RedForwardRight", 4, 1.5f, 8).transform;
        redForward.endMarker = Make("RedForwardCentre", 5, 1.5f, 8).transform;
        redForward.endMarkerLeft = Make("RedForwardLeft", 6, 1.5f, 8).transform;
        redForward.endMarkerLeft2 = Make("RedForwardLeft2", 8, 1.5f, 8).transform;

        Light light = Add<Light>("Light");
        light.gameObject.AddComponent<LightEnabler>().light = light;
        Add<PauseMenu>("Pause").pausePanel = Inactive("PausePanel");
        return camera.gameObject;
    }

    /// <summary>
    /// A rod across the table, turned so that its own y runs along -x; its player is scaled as
    /// the power-ups restore it.
    /// </summary>
    static GameObject Rod(string name, float x, float z)
    {
        GameObject rod = Make(name, x, 1.5f, z);
        // Euler(0, 0, 90) turns the local y axis (0, 1, 0) onto (-1, 0, 0), so the y scale of 2.4
        // becomes the rod's length across x.
        rod.transform.rotation = Quaternion.Euler(0, 0, 90);
        rod.transform.localScale = new Vector3(0.1f, 2.4f, 2.1f);
        return rod;
    }

    static T PowerUp<T>(string name) where T : Component, new()
    {
        GameObject button = new GameObject(name);
        button.AddComponent<Button>();
        button.AddComponent<Text>();
        // T is added last, after Button and Text, so its script can reach that Text through
        // GetComponent.
        return button.AddComponent<T>();
    }

    static Transform Piece(string name, Vector3 position, Vector3 scale)
    {
        Transform piece = new GameObject(name).transform;
        piece.position = position;
        piece.localScale = scale;
        return piece;
    }

    static void Fader(string name)
    {
        // Fader.OnGUI draws fadeOutTexture across the whole screen every frame, so each fader is
        // given an empty texture to draw.
        Add<Fader>(name).fadeOutTexture = new Texture2D();
    }

    static GameObject Inactive(string name)
    {
        GameObject panel = new GameObject(name);
        // Engine.Frame sends no Start, Update or OnGUI to an inactive object, yet Host.Find still
        // finds it, so show and set reach hidden panels.
        panel.SetActive(false);
        return panel;
    }

    static GameObject Make(string name, float x, float y, float z)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }
}
