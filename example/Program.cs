// The engine's part for both scenes: builds a scene in code, as Unity's scene files would hold it,
// then reads commands from standard input, one a line, stepping frames of 1/60 s.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const float frame = 1 / 60f;

    /// <summary>
    /// Set only by Penalty; in the viewer scene both stay null, and Click then answers that no
    /// button exists.
    /// </summary>
    public static gameManager manager;

    public static SelectTeam selectTeam;

    public static void Main(string[] args)
    {
        // The scene is chosen by exactly one argument; anything else prints the usage and exits
        // with code 2 before any input is read.
        if (args.Length == 1 && args[0] == "penalty")
        {
            Penalty();
        }
        else if (args.Length == 1 && args[0] == "viewer")
        {
            Viewer();
        }
        else
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- penalty|viewer");
            Environment.Exit(2);
        }
        string line;
        // One command per line until input ends; a missing word, an unparsable number or an
        // unknown key name throws one of the caught types, so the line is reported and the session
        // goes on, while other exceptions still end the program.
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("bad command: " + line);
            }
        }
    }

    /// <summary>
    /// The penalty shoot-out scene, started with its first frame.
    /// </summary>
    public static void Penalty()
    {
        // DemoShoot scales swipes by these sizes: a swipe 500 pixels right aims 500 / 1000 * 10 =
        // 5 metres across, and a swipe 100 pixels up aims 100 / 500 * 5 = 1 metre up.
        Screen.width = 1000;
        Screen.height = 500;
        Application.platform = RuntimePlatform.Android;
        GameObject managerObject = new GameObject("gameManager");
        managerObject.AddComponent<AudioSource>();
        manager = managerObject.AddComponent<gameManager>();
        manager.zVelocity = 24;
        // Each public AudioClip field of gameManager gets a clip named after that field, so every
        // sound played through the AudioSource prints as sound and the field's name.
        foreach (FieldInfo field in typeof(gameManager).GetFields().Where(field => field.FieldType == typeof(AudioClip)))
        {
            field.SetValue(manager, new AudioClip { name = field.Name });
        }
        // The active flags give the screen at start: MainMenu and HUD show, the other menus wait
        // hidden, and a child of a hidden parent, such as TeamGoupMatch under Chart, is left out
        // of frames and show.
        manager.MainMenu = Make("MainMenu", null, true);
        GameObject selectTeamMenu = Make("SelectTeamMenu", null, false);
        selectTeam = selectTeamMenu.AddComponent<SelectTeam>();
        manager.SelectTeamMenu = selectTeamMenu;
        selectTeam.bigTeam = Images("bigTeam", 6, selectTeamMenu, false);
        selectTeam.choose = Images("choose", 6, selectTeamMenu, false);
        selectTeam.stopOnclick = Image("stopOnclick", selectTeamMenu, false);
        selectTeam._panel = Make("Panel", selectTeamMenu, false);
        manager.PauseMenu = Make("PauseMenu", null, false);
        manager.winner = Make("winner", null, false);
        manager.buttonNext = Make("buttonNext", manager.winner, true);
        manager.buttonBack = Make("buttonBack", manager.winner, false);
        manager.winText = Make("winText", manager.winner, false);
        manager.loser = Make("loser", null, false);
        manager.Chart = Make("Chart", null, false);
        manager.TeamGoupMatch = Images("TeamGoupMatch", 15, manager.Chart, true);
        GameObject hud = Make("HUD", null, true);
        manager.Team_0 = Image("Team_0", hud, true);
        manager.Team_1 = Image("Team_1", hud, true);
        manager.ALifeGoal = Icons("ALifeGoal", hud);
        manager.ALifeMiss = Icons("ALifeMiss", hud);
        manager.BLifeGoal = Icons("BLifeGoal", hud);
        manager.BLifeMiss = Icons("BLifeMiss", hud);
        manager._image = Image("Result", hud, false);
        // The ball and keeper scripts find each other through static share fields set in their
        // Start, so those links hold only after the first frame.
        GameObject ball = new GameObject("Ball");
        ball.AddComponent<Shoot>();
        ball.AddComponent<ShootAI>();
        ball.AddComponent<DemoShoot>();
        GameObject keeper = new GameObject("GoalKeeper");
        keeper.AddComponent<GoalKeeperHorizontalFly>();
        keeper.AddComponent<GoalKeeperLevel>();
        new GameObject("GKHorizontalFlyDebug").AddComponent<GKHorizontalFlyDebug>();
        SwitchCamera switchCamera = new GameObject("SwitchCamera").AddComponent<SwitchCamera>();
        switchCamera.frontCamera = Make("FrontCamera", null, true).AddComponent<Camera>();
        switchCamera.goalKeeperCamera = Make("GoalKeeperCamera", null, false).AddComponent<Camera>();
        // The first frame calls Start only on scripts of active objects; SelectTeam, on the hidden
        // menu, starts in the first frame its menu is active.
        Engine.Step(frame);
    }

    /// <summary>
    /// The ball viewer scene, started with its first frame.
    /// </summary>
    public static void Viewer()
    {
        Screen.width = 1000;
        Screen.height = 500;
        new GameObject("ZALNEVEX_Main").AddComponent<ZALNEVEX_Main>();
        Ball("Ball", false);
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        GUIControls controls = camera.AddComponent<GUIControls>();
        camera.AddComponent<ZoomWithWheel>();
        for (int i = 1; i <= 3; i++)
        {
            controls.DiffuseList.Add(Ball("Ball_0" + i + "_Diffuse", true));
            controls.DiffuseLeatherList.Add(Ball("Ball_0" + i + "_Diffuse_Leather", true));
            controls.SpecularList.Add(Ball("Ball_0" + i + "_Specular", true));
            controls.SpecularLeatherList.Add(Ball("Ball_0" + i + "_Specular_Leather", true));
        }
        Engine.Step(frame);
    }

    /// <summary>
    /// SetParent is called only for a non-null parent, and before SetActive; it drops the object
    /// from Engine.roots, so the object is then reached only through its parent.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active)
    {
        GameObject gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform);
        }
        gameObject.SetActive(active);
        return gameObject;
    }

    static Image Image(string name, GameObject parent, bool active)
    {
        return Make(name, parent, active).AddComponent<Image>();
    }

    /// <summary>
    /// Objects are named name_0 up to name_(count-1), all with the same parent and active flag;
    /// Icons does the same for five hidden objects.
    /// </summary>
    static Image[] Images(string name, int count, GameObject parent, bool active)
    {
        return Enumerable.Range(0, count).Select(i => Image(name + "_" + i, parent, active)).ToArray();
    }

    static GameObject[] Icons(string name, GameObject parent)
    {
        return Enumerable.Range(0, 5).Select(i => Make(name + "_" + i, parent, false)).ToArray();
    }

    /// <summary>
    /// A ball with two levels of detail, LOD0 and LOD1, each holding a mesh with a Renderer.
    /// </summary>
    static GameObject Ball(string name, bool prefab)
    {
        GameObject ball = new GameObject(name, prefab);
        foreach (string level in new[] { "LOD0", "LOD1" })
        {
            // Each level gets a child named after the ball and level, as Ball_01_Diffuse_LOD0,
            // holding the Renderer; a cloned Renderer gets its own copy of the Material.
            GameObject lod = Make(level, ball, true);
            Make(name + "_" + level, lod, true).AddComponent<Renderer>();
        }
        return ball;
    }

    /// <summary>
    /// Runs one command; each but show and wait steps one frame.
    /// </summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so repeated spaces are harmless; a blank line does nothing
        // and steps no frame.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0)
        {
            return;
        }
        switch (word[0])
        {
            case "click":
                Click(word[1]);
                break;
            case "down":
                // The press lasts one frame, as Step clears mouseDown, while mouseHeld stays true
                // until up; down 200 100 then up 700 100 makes DemoShoot's swipe 500 pixels
                // across.
                Input.mousePosition = new Vector3(Number(word[1]), Number(word[2]), 0f);
                Input.mouseHeld = true;
                Input.mouseDown = true;
                break;
            case "up":
                Input.mousePosition = new Vector3(Number(word[1]), Number(word[2]), 0f);
                Input.mouseHeld = false;
                Input.mouseUp = true;
                break;
            case "move":
                Input.mouseX = Number(word[1]);
                Input.mouseY = Number(word[2]);
                break;
            case "wheel":
                Input.scrollWheel = Number(word[1]);
                break;
            case "key":
                Input.keyDown = Enum.Parse<KeyCode>(word[1]);
                break;
            case "gui":
                Gui(word.Skip(1).ToArray());
                break;
            case "wait":
                // Rounded frame count: wait 1 steps 60 frames, wait 0.001 rounds to 0 and steps
                // none; return skips the extra frame at the end.
                for (int i = (int)Math.Round(Number(word[1]) / frame); i > 0; i--)
                {
                    Engine.Step(frame);
                }
                return;
            case "show":
                Show();
                return;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        // Every other command is followed by exactly one frame, so its input reaches one Update
        // and one OnGUI before Step clears it.
        Engine.Step(frame);
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Presses the UI button wired to that public method of gameManager or SelectTeam.
    /// </summary>
    static void Click(string method)
    {
        // GetMethod with a name and no parameter types finds a public method, static or not, that
        // takes no arguments; gameManager is searched before SelectTeam, so a name both have goes
        // to gameManager.
        MethodInfo onClick = typeof(gameManager).GetMethod(method, Type.EmptyTypes);
        object target = manager;
        if (onClick == null)
        {
            onClick = typeof(SelectTeam).GetMethod(method, Type.EmptyTypes);
            target = selectTeam;
        }
        // Only names that begin with Onclick count as buttons, and the scene must hold the
        // component.
        if (onClick == null || target == null || !method.StartsWith("Onclick"))
        {
            Console.WriteLine("no button for " + method);
            return;
        }
        onClick.Invoke(target, null);
    }

    /// <summary>
    /// gui TEXT [VALUE]: the last word is the value when it is a number or a bool.
    /// </summary>
    static void Gui(string[] word)
    {
        // gui Speed 2.5 sends text Speed and value 2.5, which matches a slider whose row label is
        // Speed or begins Speed:, while gui Start Game keeps both words as a button caption with
        // no value.
        string value = word.LastOrDefault();
        if (value != null && (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out _) || bool.TryParse(value, out _)))
        {
            word = word.Take(word.Length - 1).ToArray();
        }
        else
        {
            value = null;
        }
        // The request is read by the next Step's OnGUI only, since Step calls Act(null, null)
        // right after OnGUI.
        GUILayout.Act(string.Join(" ", word), value);
    }

    /// <summary>
    /// Each active object with its position, rotation, sprite and the public number and bool fields
    /// of the project's components, then the GUI text drawn in the last frame.
    /// </summary>
    static void Show()
    {
        foreach (GameObject gameObject in Engine.Active())
        {
            string text = gameObject.name + " " + gameObject.transform.position;
            Vector3 rotation = gameObject.transform.eulerAngles;
            if (rotation.x != 0 || rotation.y != 0 || rotation.z != 0)
            {
                text += " rotation " + rotation;
            }
            Image image = gameObject.GetComponent<Image>();
            if (image != null && image.sprite != null)
            {
                text += " sprite " + image.sprite.name;
            }
            foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
            {
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Only public instance int, float and bool fields are printed, in invariant
                    // culture, so a float shows a dot and a bool True or False.
                    if (field.FieldType == typeof(int) || field.FieldType == typeof(float) || field.FieldType == typeof(bool))
                    {
                        text += " " + field.Name + "=" + string.Format(CultureInfo.InvariantCulture, "{0}", field.GetValue(script));
                    }
                }
            }
            Console.WriteLine(text);
        }
        // rows hold what the last frame's OnGUI drew, since Step clears them before OnGUI and show
        // itself steps no frame.
        foreach (string row in GUILayout.rows)
        {
            Console.WriteLine("gui " + row);
        }
    }
}
