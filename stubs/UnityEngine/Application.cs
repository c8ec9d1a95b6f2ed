// Stand-in for Unity's Application with the engine's frame and scene loading, and for Time, Input,
// PlayerPrefs (kept in a file), Debug, Random, QualitySettings and RenderSettings: only what the
// game's scripts call, plus the hooks the host drives them by.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // The host's scene builders, by build index.
        public static Action[] Scenes;
        public static int loadedLevel;
        public static int targetFrameRate = -1;
        public static NetworkReachability internetReachability;
        public static bool QuitRequested;
        static int pendingLevel = -1;

        /// <summary>
        /// Both loads only take effect at the end of the current frame.
        /// </summary>
        public static void LoadLevel(int index)
        {
            pendingLevel = index;
        }

        /// <summary>
        /// Unlike Unity, which returns an AsyncOperation and loads over several frames, this
        /// returns nothing and loads exactly as LoadLevel does.
        /// </summary>
        public static void LoadLevelAsync(int index)
        {
            pendingLevel = index;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        /// <summary>
        /// Quit only prints and sets QuitRequested, so the calling code runs on and the host's loop
        /// stops before its next read, where a Unity player closes the application.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            QuitRequested = true;
        }

        // One frame: every active object's enabled scripts get Start once, then Update; then the
        // coroutines whose waits are over resume; a level load asked for meanwhile happens last.
        public static void Frame(float seconds)
        {
            Time.frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();
            StartScripts();
            foreach (MonoBehaviour script in Scripts())
                if (script.started && script.gameObject.activeSelf && script.enabled)
                    script.Call("Update", null);
            MonoBehaviour.ResumeCoroutines();
            if (pendingLevel >= 0)
                Load(pendingLevel);
        }

        // The scene's objects go, the host builds scene index, and its scripts start.
        public static void Load(int index)
        {
            pendingLevel = -1;
            MonoBehaviour.StopCoroutines();
            GameObject.Scene.Clear();
            loadedLevel = index;
            Scenes[index]();
            StartScripts();
        }

        static void StartScripts()
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && script.gameObject.activeSelf && script.enabled)
                {
                    script.started = true;
                    script.Call("Start", null);
                }
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in GameObject.Scene.ToArray())
                foreach (Component c in o.components)
                    if (c is MonoBehaviour)
                        scripts.Add((MonoBehaviour)c);
            return scripts;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
        public static int frameCount;
    }

    public enum KeyCode { Space, Escape }

    public static class Input
    {
        static List<KeyCode> pressed = new List<KeyCode>();
        static List<KeyCode> down = new List<KeyCode>();

        // The host presses a key; it is down in the next frame only.
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        internal static void NextFrame()
        {
            down = pressed;
            pressed = new List<KeyCode>();
        }
    }

    public static class PlayerPrefs
    {
        static string path;
        static Dictionary<string, object> values = new Dictionary<string, object>();

        // The host names the file; what it holds is read back, so the prefs outlast a restart.
        public static void Open(string file)
        {
            path = file;
            values.Clear();
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts[1] == "int")
                    values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else if (parts[1] == "float")
                    values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
                else
                    values[parts[0]] = parts[2];
            }
        }

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : defaultValue;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        /// <summary>
        /// Every set rewrites the whole file at once, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or quitting.
        /// </summary>
        static void Set(string key, object value)
        {
            values[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                lines.Add(pair.Key + "\t" + type + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(path, lines);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // The int form excludes max, the float form includes it.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public enum BlendWeights { OneBone }

    public static class QualitySettings
    {
        public static BlendWeights blendWeights;
        public static int vSyncCount = 1;
        static int level;

        /// <summary>
        /// Only the index is kept and applyExpensiveChanges is ignored, while Unity applies that
        /// level's quality settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Material skybox;
    }
}
