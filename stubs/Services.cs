// Stand-in for the Unity engine's services and devices: time, input, screen, camera, light,
// sound, bodies, prefs, scenes, the application, vibration, the sign-in service, the GUI renderer,
// UI controls and networking. Devices, rendering and physics solving are not rebuilt.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Scaled seconds since the start.
        /// </summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled,
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>
    /// What the host sets lasts one frame.
    /// </summary>
    public static class Input
    {
        internal static bool mouseButton;
        internal static string button;

        public static Touch[] touches { get; internal set; } = new Touch[0];

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseButton;
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonName == button;
        }
    }

    public static class Screen
    {
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>
        /// The active camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject found = GameObject.FindGameObjectWithTag("MainCamera");
                return found == null ? null : found.GetComponent<Camera>();
            }
        }

        /// <summary>
        /// The point on the view's ray through pixel (x, y), p.z units ahead of the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
            Vector3 local = new Vector3((2 * p.x / Screen.width - 1) * p.z * tan * Screen.width / Screen.height, (2 * p.y / Screen.height - 1) * p.z * tan, p.z);
            return transform.position + transform.rotation * local;
        }
    }

    public class Light : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public float volume = 1;

        public void Play()
        {
            if (!mute)
            {
                Console.WriteLine(gameObject.name + " plays");
            }
        }
    }

    /// <summary>
    /// Moves by its velocity each frame; no gravity or contacts.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        /// <summary>
        /// A force over one physics step of 0.02 s.
        /// </summary>
        public void AddForce(float x, float y, float z)
        {
            velocity += new Vector3(x, y, z) * (0.02f / mass);
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class ParticleSystem : Component
    {
    }

    /// <summary>
    /// Kept in memory for one run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }
    }

    /// <summary>
    /// The device's vibrator.
    /// </summary>
    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("Handheld.Vibrate");
        }
    }

    /// <summary>
    /// The sign-in service, not rebuilt: it prints what it would send.
    /// </summary>
    public static class Social
    {
        public static SocialPlatforms.LocalUser localUser { get; internal set; } = new SocialPlatforms.LocalUser();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Console.WriteLine("Social.ReportProgress " + achievementID + " " + progress);
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Social.ReportScore " + score + " " + board);
            callback(true);
        }
    }

    /// <summary>
    /// The renderer, not rebuilt: it draws nothing.
    /// </summary>
    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);
        public static int depth;

        public static void DrawTexture(Rect position, Texture image)
        {
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public class Texture
    {
    }

    public class Texture2D : Texture
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public bool authenticated { get; private set; }

        /// <summary>
        /// Nothing in the game signs in; a test's own call does.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Button : MonoBehaviour
    {
    }
}

namespace UnityEngine.Networking
{
    /// <summary>
    /// No network: a plain behaviour.
    /// </summary>
    public class NetworkBehaviour : MonoBehaviour
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SyncVar : Attribute
    {
    }
}
