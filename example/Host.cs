/*
 * Runs the game from typed lines: Start opens the prefs file, marks the network reachable, hands
 * Application the three scene builders and loads the first scene. Command splits a line on spaces
 * and Run dispatches on its first word; any exception on the way prints Help and skips the frame,
 * otherwise one frame of FrameLength follows. Script finds a component by class name in the loaded
 * scene, and tap, set, touch and turn all reach their target through it. Wait and Turn pass time
 * only by stepping frames, and Show, State and Format print the scene through reflection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Does the engine host's part: loads the scenes, runs the frames, and turns typed commands into
/// the taps, keys and physics contacts that Unity would deliver to the scripts.
/// </summary>
public static class Host
{
    /// <summary>
    /// Seconds of game time per frame before timeScale, so 50 frames make one second.
    /// </summary>
    public const float FrameLength = 0.02f;
    public const string Help = "commands: tap Script.Method [int] | set Script.Field value | key Space|Escape | touch Script tag"
        + " | turn Script degrees | wait seconds | net on|off | ads on|off | show [Name] | prefs";
    static string prefsFile;

    public static void Start(string prefs, int scene)
    {
        prefsFile = prefs;
        PlayerPrefs.Open(prefs);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Application.Scenes = new Action[] { Scenes.Loading, Scenes.Menu, Scenes.Stage };
        Application.Load(scene);
    }

    public static void Step()
    {
        Application.Frame(FrameLength);
    }

    public static void Wait(float seconds)
    {
        // The frame count is rounded to even: wait 1 gives 50 frames, but wait 0.01 gives 0.5,
        // which rounds to 0 and steps no frame.
        for (int i = 0; i < Math.Round(seconds / FrameLength); i++)
            Step();
    }

    // The loaded scene's script of that class, on an active object first.
    public static T Find<T>() where T : Component
    {
        return (T)Script(typeof(T).Name);
    }

    static Component Script(string name)
    {
        // An unknown class name leaves type null, and the search below then throws as soon as the
        // scene has an object, which Command turns into the help line.
        Type type = typeof(GameManager).Assembly.GetType(name);
        Component found = null;
        foreach (GameObject o in GameObject.Scene)
        {
            Component script = o.components.Find(type.IsInstanceOfType);
            // The first match is kept unless a later one sits on an active object while the kept
            // one's is inactive: inactive A then active B gives B, active A then active B gives A.
            if (script != null && (found == null || (o.activeSelf && !found.gameObject.activeSelf)))
                found = script;
        }
        // Null when nothing matches; the command cases then fail on .gameObject and print the help
        // line, while Find hands the null back.
        return found;
    }

    // The object meets a collider with that tag, an active one of the scene's where there is one.
    public static void Touch(GameObject o, string tag)
    {
        // Without an active object of that tag, a new object carrying the tag stands in for it.
        GameObject other = GameObject.Scene.Find(x => x.tag == tag && x.activeSelf) ?? new GameObject(tag) { tag = tag };
        Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
        // Both handlers are sent, the trigger one with the collider first, so a script reacts
        // whichever of the two it defines.
        o.SendMessage("OnTriggerEnter", collider);
        o.SendMessage("OnCollisionEnter");
    }

    // Turns the object about z as the physics would, at most 10 degrees a frame.
    public static void Turn(GameObject o, float degrees)
    {
        // For example, 25 degrees gives 3 steps of about 8.33 each with a frame after every step,
        // and 0 degrees gives no step and no frame.
        int steps = (int)Math.Ceiling(Math.Abs(degrees) / 10);
        for (int i = 0; i < steps; i++)
        {
            o.transform.Rotate(0, 0, degrees / steps);
            Step();
        }
    }

    // Runs one typed command, then one frame; a line it can't read gets the help line.
    public static void Command(string line)
    {
        // A blank line leaves words empty, so words[0] in Run throws inside the try and the help
        // line is printed.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            Run(words);
        }
        catch (Exception)
        {
            Console.WriteLine(Help);
            return;
        }
        // Running the frame after the command lets scripts react before the next line; a key
        // pressed by "key" is down in exactly this frame.
        Step();
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "tap":
                string[] names = words[1].Split('.');
                Component script = Script(names[0]);
                // GetMethod sees only public methods, so tapping a method that is not public
                // prints help instead of sending.
                if (script.GetType().GetMethod(names[1]) == null)
                    throw new MissingMethodException(words[1]);
                script.gameObject.SendMessage(names[1], words.Length > 2 ? (object)int.Parse(words[2]) : null);
                break;
            case "set":
                Set(words[1], words[2]);
                break;
            case "key":
                Input.Press(Enum.Parse<KeyCode>(words[1]));
                break;
            case "touch":
                Touch(Script(words[1]).gameObject, words[2]);
                break;
            case "turn":
                // Invariant culture makes "12.5" parse with a dot whatever the machine's settings.
                Turn(Script(words[1]).gameObject, float.Parse(words[2], CultureInfo.InvariantCulture));
                break;
            case "wait":
                Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "net":
                Application.internetReachability = On(words[1]) ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                break;
            case "ads":
                Advertisement.Available = On(words[1]);
                break;
            case "show":
                if (words.Length > 1)
                    Show(GameObject.Find(words[1]));
                else
                    Show();
                break;
            case "prefs":
                if (File.Exists(prefsFile))
                    Console.Write(File.ReadAllText(prefsFile));
                break;
            default:
                throw new ArgumentException(words[0]);
        }
    }

    // A Toggle's isOn, a Slider's value or an int field.
    static void Set(string target, string value)
    {
        string[] names = target.Split('.');
        Component script = Script(names[0]);
        // A missing or non-public field gives null here and GetValue then throws, which ends in
        // the help line.
        FieldInfo field = script.GetType().GetField(names[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
        object current = field.GetValue(script);
        // For a Toggle or Slider field the referenced component's state changes and the field
        // keeps its object; any other field is assigned an int, so a field of another type throws.
        if (current is UnityEngine.UI.Toggle)
            ((UnityEngine.UI.Toggle)current).isOn = On(value);
        else if (current is UnityEngine.UI.Slider)
            ((UnityEngine.UI.Slider)current).value = float.Parse(value, CultureInfo.InvariantCulture);
        else
            field.SetValue(script, int.Parse(value));
    }

    static bool On(string word)
    {
        // Only these exact lowercase words are read; "On" or "yes" throws FormatException and the
        // command prints help.
        if (word == "on" || word == "true" || word == "1")
            return true;
        if (word == "off" || word == "false" || word == "0")
            return false;
        throw new FormatException(word);
    }

    public static void Show()
    {
        Console.WriteLine("scene " + Application.loadedLevel + ", timeScale " + Time.timeScale + ", quality " + QualitySettings.GetQualityLevel()
            + ", fog " + (RenderSettings.fog ? "on" : "off") + ", skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name));
        foreach (GameObject o in GameObject.Scene)
            if (o.activeSelf)
                Console.WriteLine("  " + o.name + State(o, true));
    }

    static void Show(GameObject o)
    {
        Console.WriteLine(o.name + (o.activeSelf ? "" : " (inactive)") + ", tag " + o.tag + ", position " + o.transform.position
            + ", rotation " + o.transform.eulerAngles + ", scale " + o.transform.localScale + State(o, false));
    }

    // Each component's public state; with uiOnly, that of the UI components alone.
    static string State(GameObject o, bool uiOnly)
    {
        string text = "";
        foreach (Component c in o.components)
        {
            if (uiOnly && c.GetType().Namespace != "UnityEngine.UI")
                continue;
            text += "; " + c.GetType().Name;
            // Scripts show only their class name and a disabled mark; their fields are not listed.
            if (c is MonoBehaviour)
            {
                text += ((MonoBehaviour)c).enabled ? "" : " (disabled)";
                continue;
            }
            foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                // Only members declared on Component itself are skipped; those of other base
                // classes are still printed.
                if (m.DeclaringType == typeof(Component))
                    continue;
                if (m is FieldInfo)
                    text += " " + m.Name + " " + Format(((FieldInfo)m).GetValue(c));
                if (m is PropertyInfo)
                    text += " " + m.Name + " " + Format(((PropertyInfo)m).GetValue(c));
            }
        }
        return text;
    }

    static string Format(object value)
    {
        // A Material prints its name, main texture and the _MainTex offset, so a scrolling offset
        // can be followed between show commands.
        Material material = value as Material;
        if (material != null)
            return material.name + " (texture " + (material.mainTexture == null ? "none" : material.mainTexture.name)
                + ", offset " + material.GetTextureOffset("_MainTex") + ")";
        // Strings are quoted so that an empty one stays visible; other values use the invariant
        // culture.
        return value is string ? "\"" + value + "\"" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
