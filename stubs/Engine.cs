// Stand-in for the Unity engine's player loop (not the engine itself): the scenes the host
// registers, loading them, and playing one frame of Start, Update, coroutines, motion and OnGUI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's side of a running game, for the host and the tests.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Each scene's builder, by the name SceneManager.LoadScene takes.
        /// </summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static string pending;
        internal static bool building;
        internal static int frameCount;

        /// <summary>
        /// Forgets every object, coroutine and pref, as a fresh start of the game.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            PlayerPrefs.DeleteAll();
            pending = null;
            Time.time = 0;
            Time.timeScale = 1;
            Social.localUser = new SocialPlatforms.LocalUser();
        }

        /// <summary>
        /// Drops every object not kept by DontDestroyOnLoad, builds the named scene, then wakes it.
        /// </summary>
        public static void Open(string name)
        {
            pending = null;
            objects.RemoveAll(o => !o.kept);
            coroutines.RemoveAll(c => !c.owner.gameObject.kept);
            building = true;
            Scenes[name]();
            building = false;
            foreach (MonoBehaviour behaviour in Behaviours(false))
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Send(behaviour, "Awake");
                }
            }
            Console.WriteLine("scene " + name + " loaded");
        }

        /// <summary>
        /// Plays one frame that lasts the given real seconds; a scene asked for loads at its end.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (Rigidbody body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
            {
                body.transform.position += body.velocity * Time.deltaTime;
            }
            List<MonoBehaviour> behaviours = Behaviours(true);
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutine.frame < frameCount && coroutine.time <= Time.time)
                {
                    Step(coroutine);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Send(behaviour, "OnGUI");
            }
            Input.touches = new Touch[0];
            Input.mouseButton = false;
            Input.button = null;
            if (pending != null)
            {
                Open(pending);
            }
        }

        static List<MonoBehaviour> Behaviours(bool running)
        {
            return objects.Where(o => !running || o.activeInHierarchy).SelectMany(o => o.components)
                .OfType<MonoBehaviour>().Where(b => !running || b.enabled).ToList();
        }

        /// <summary>
        /// Calls a message method, public or not, if the behaviour has one; a script's exception
        /// is logged and play goes on, as in the engine.
        /// </summary>
        internal static void Send(MonoBehaviour behaviour, string method, object value = null)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
            {
                return;
            }
            try
            {
                info.Invoke(behaviour, info.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.GetType().Name + " in " + behaviour.GetType().Name + "." + method + ": " + e.InnerException.Message);
            }
        }

        /// <summary>
        /// Runs a coroutine to its next yield; it resumes on a later frame, after a
        /// WaitForSeconds once that much scaled time has passed.
        /// </summary>
        internal static void Step(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + " in a coroutine of " + coroutine.owner.GetType().Name + ": " + e.Message);
                more = false;
            }
            if (!more)
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frameCount;
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.time = Time.time + (wait == null ? 0 : wait.seconds);
        }
    }
}
