// Stand-in for Unity's engine: the frame loop, time, input, screen, platform, random numbers and resources.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// The host builds a scene with new GameObjects and calls Step once a frame.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> roots = new List<GameObject>();

        /// <summary>
        /// The active objects of the scene, parents before their children.
        /// </summary>
        public static List<GameObject> Active()
        {
            List<GameObject> active = new List<GameObject>();
            foreach (GameObject root in roots)
            {
                AddActive(root, active);
            }
            return active;
        }

        static void AddActive(GameObject gameObject, List<GameObject> active)
        {
            if (gameObject.activeSelf)
            {
                active.Add(gameObject);
                foreach (Transform child in gameObject.transform.children)
                {
                    AddActive(child.gameObject, active);
                }
            }
        }

        /// <summary>
        /// One frame: Start for scripts not yet started, then Update, then OnGUI, on active objects.
        /// Input that lasts one frame is cleared at its end.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started)
                {
                    script.started = true;
                    script.Send("Start");
                }
            }
            Send("Update");
            Event.current.mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            GUILayout.rows.Clear();
            Send("OnGUI");
            GUILayout.Act(null, null);
            Input.keyDown = KeyCode.None;
            Input.mouseDown = false;
            Input.mouseUp = false;
            Input.mouseX = 0;
            Input.mouseY = 0;
            Input.scrollWheel = 0;
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject gameObject in Active())
            {
                scripts.AddRange(gameObject.GetComponents<MonoBehaviour>());
            }
            return scripts;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && script.gameObject.activeInHierarchy)
                {
                    script.Send(message);
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public enum KeyCode
    {
        None,
        LeftArrow,
        RightArrow,
    }

    /// <summary>
    /// Set by the host: the key pressed this frame, the left mouse button, the pointer in screen
    /// pixels (y up) and the axes of this frame.
    /// </summary>
    public static class Input
    {
        public static KeyCode keyDown;
        public static bool mouseHeld;
        public static bool mouseDown;
        public static bool mouseUp;
        public static Vector3 mousePosition;
        public static float mouseX;
        public static float mouseY;
        public static float scrollWheel;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && mouseHeld;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }

        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Mouse X":
                    return mouseX;
                case "Mouse Y":
                    return mouseY;
                case "Mouse ScrollWheel":
                    return scrollWheel;
            }
            throw new System.ArgumentException("Input Axis " + axisName + " is not set up.");
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    /// <summary>
    /// Event.current.mousePosition is the pointer in GUI coordinates, y down.
    /// </summary>
    public class Event
    {
        public static Event current = new Event();
        public Vector2 mousePosition;
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        /// <summary>
        /// An int from min up to max, max excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// A float from min up to max, both included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * random.Next(0, (1 << 24) + 1) / (1 << 24);
        }
    }

    /// <summary>
    /// Loads sprites from the Resources folder beside the scripts, copied to the build output.
    /// </summary>
    public static class Resources
    {
        static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path, System.Type systemTypeInstance)
        {
            if (!loaded.ContainsKey(path))
            {
                bool found = systemTypeInstance == typeof(Sprite) && File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png"));
                loaded[path] = found ? new Sprite { name = path } : null;
            }
            return loaded[path];
        }
    }
}
