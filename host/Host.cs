/*
 * Drives the game from standard input. Main boots a fresh engine with the Main scene, then hands
 * each line to Play until the input ends or Application.quitting fires. Play cuts off a '#'
 * comment, echoes the line and passes the words to Run. Run either acts at once (scene, wait,
 * press, set, show, prefs) or acts and then plays one frame (click, key, touch, hit). Find looks
 * objects up in the engine's list, and Set and Show reach into their components. Number and the
 * two Value overloads turn text into invariant-culture numbers, bools, strings or vectors.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game's scenes and plays commands read one a line.
/// </summary>
public static class Host
{
    /// <summary>
    /// Every frame the host plays lasts this long in real time, and wait turns seconds into a count
    /// of such frames.
    /// </summary>
    const float FrameTime = 1 / 60f;
    /// <summary>
    /// Set by the Application.quitting handler, so a script that quits ends the read loop once the
    /// current line has finished.
    /// </summary>
    static bool quit;

    public static void Main()
    {
        Application.quitting += () => quit = true;
        Boot();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Play(line);
        }
    }

    /// <summary>
    /// A fresh start: registers the scenes and opens Main.
    /// </summary>
    public static void Boot()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.Open("Main");
    }

    /// <summary>
    /// Runs one command; a bad one is reported and play goes on.
    /// </summary>
    public static void Play(string line)
    {
        // Text after '#' is dropped and runs of spaces collapse, so "click  Start  Button # go"
        // gives the words click, Start and Button, and the rest "Start Button".
        string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = string.Join(" ", words.Skip(1));
        if (words.Length == 0)
        {
            return;
        }
        Console.WriteLine("> " + line);
        try
        {
            Run(words, rest);
        }
        catch (Exception e)
        {
            // A failure prints its message and the next line still runs. Failures include too few
            // words (IndexOutOfRangeException), an unknown scene name (a missing key in
            // Engine.Scenes) and a missing object.
            Console.WriteLine("can't: " + e.Message);
        }
    }

    /// <summary>
    /// click, key, touch and hit last one frame, which plays; click and show take the rest of the
    /// line as the name, which may hold spaces.
    /// </summary>
    static void Run(string[] words, string rest)
    {
        // Cases that return play no frame of their own. Cases that break fall through to the
        // Engine.Frame call at the end, which clears the touches, mouse button and key after
        // OnGUI.
        switch (words[0])
        {
            case "scene":
                // Loads at once and plays no frame, so Start and Update wait for the next
                // frame-playing command.
                Engine.Open(words[1]);
                return;
            case "wait":
                // Rounds to whole frames: wait 0.5 gives 0.5 / (1/60) = 30 frames, and wait 0.01
                // gives 0.6, rounded to 1. Zero or negative seconds play none.
                for (int i = (int)Math.Round(Number(words[1]) / FrameTime); i > 0; i--)
                {
                    Engine.Frame(FrameTime);
                }
                return;
            case "click":
                Input.mouseButton = true;
                if (words.Length > 1)
                {
                    // OnMouseDown is sent before the frame is played, while mouseButton is already
                    // set.
                    Find(rest).SendMessage("OnMouseDown");
                }
                break;
            case "press":
                // The optional fourth word goes through Value, so 0.5 arrives as a float and true
                // as a bool. Without it the message gets null.
                Find(words[1]).SendMessage(words[2], words.Length > 3 ? Value(words[3]) : null);
                return;
            case "set":
                Set(Find(words[1]), words[2], words[3]);
                return;
            case "key":
                Input.button = words[1];
                break;
            case "touch":
                // Enum.Parse is told to ignore case, so began and Began both name the same phase.
                Touch touch = new Touch { phase = Enum.Parse<TouchPhase>(words[1], true), position = new Vector2(Number(words[2]), Number(words[3])) };
                Input.touches = new[] { touch };
                break;
            case "hit":
                GameObject a = Find(words[1]);
                GameObject b = Find(words[2]);
                // The first object gets a Collision that names the second, and the second gets a
                // trigger stay with the first object's Collider.
                a.SendMessage("OnCollisionEnter", new Collision(b));
                b.SendMessage("OnTriggerStay", a.GetComponent<Collider>());
                break;
            case "show":
                Show(Find(rest));
                return;
            case "prefs":
                foreach (var pref in PlayerPrefs.values)
                {
                    Console.WriteLine(pref.Key + " " + pref.Value);
                }
                return;
            default:
                throw new ArgumentException("no command " + words[0]);
        }
        Engine.Frame(FrameTime);
    }

    /// <summary>
    /// The earliest-made object of that name, active or not.
    /// </summary>
    public static GameObject Find(string name)
    {
        GameObject found = Engine.objects.FirstOrDefault(o => o.name == name);
        if (found == null)
        {
            throw new ArgumentException("no object " + name);
        }
        return found;
    }

    /// <summary>
    /// An Inspector or control value: a public field or property of one of the object's components.
    /// </summary>
    static void Set(GameObject target, string member, string text)
    {
        // Components are tried in order. The first one with a public field of that name, or else a
        // writable property, takes the value; a read-only property is passed over and the search
        // goes on.
        foreach (Component component in target.components)
        {
            FieldInfo field = component.GetType().GetField(member);
            PropertyInfo property = component.GetType().GetProperty(member);
            if (field != null)
            {
                field.SetValue(component, Value(text, field.FieldType));
                return;
            }
            if (property != null && property.CanWrite)
            {
                property.SetValue(component, Value(text, property.PropertyType));
                return;
            }
        }
        throw new ArgumentException(target.name + " has no " + member);
    }

    static void Show(GameObject target)
    {
        Transform t = target.transform;
        // Position and scale print with two decimals through Vector3.ToString, and the rotation
        // prints as Euler angles in 0..360.
        Console.WriteLine(target.name + ": active " + target.activeSelf + ", position " + t.position + ", rotation " + t.rotation.eulerAngles + ", scale " + t.localScale);
        foreach (Component component in target.components)
        {
            switch (component)
            {
                case UnityEngine.UI.Text text:
                    Console.WriteLine("  text \"" + text.text + "\"" + (text.enabled ? "" : " (hidden)"));
                    break;
                case UnityEngine.UI.Toggle toggle:
                    Console.WriteLine("  isOn " + toggle.isOn);
                    break;
                case UnityEngine.UI.Slider slider:
                    Console.WriteLine("  value " + slider.value.ToString(CultureInfo.InvariantCulture));
                    break;
                case AudioSource audio:
                    Console.WriteLine("  mute " + audio.mute + ", volume " + audio.volume.ToString(CultureInfo.InvariantCulture));
                    break;
                case Light light:
                    Console.WriteLine("  color " + light.color);
                    break;
            }
        }
    }

    static float Number(string text)
    {
        // Parsing uses the invariant culture, so the decimal point is '.' whatever the machine's
        // locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A control's event value: a bool, a number or text.
    /// </summary>
    static object Value(string text)
    {
        bool flag;
        float number;
        // A bool is tried first, so "true" stays a bool. Then any float form is tried, so "3"
        // arrives as the float 3, not an int. Anything else is passed as the text itself.
        if (bool.TryParse(text, out flag))
        {
            return flag;
        }
        return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : (object)text;
    }

    /// <summary>
    /// A Vector3 is written x,y,z.
    /// </summary>
    static object Value(string text, Type type)
    {
        if (type == typeof(Vector3))
        {
            // For example, "1,2.5,0" gives (1, 2.5, 0); fewer than three parts throws, and Play
            // reports it.
            float[] v = text.Split(',').Select(Number).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        // Other types go through Convert.ChangeType with the invariant culture, so "0.5" sets a
        // float and "True" sets a bool.
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }
}
