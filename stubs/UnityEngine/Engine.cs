// Stand-in for Unity's static engine services (UnityEngine.dll): PlayerPrefs in memory, game time,
// keys, the log and scene loading; Host plays the engine's own part, which no script calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory for the run only; Unity stores PlayerPrefs on disk between runs.
        /// </summary>
        static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.ContainsKey(key) && values[key] is int ? (int)values[key] : defaultValue;
        }

        public static string GetString(string key)
        {
            return values.ContainsKey(key) ? values[key] as string ?? "" : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode[] down = new KeyCode[0];

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        internal static List<string> levels = new List<string>();

        public static int loadedLevel { get; private set; }

        public static string loadedLevelName
        {
            get { return loadedLevel < levels.Count ? levels[loadedLevel] : ""; }
        }

        public static void LoadLevel(string name)
        {
            int index = levels.FindIndex(l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase));
            // An unknown name is added as a new level here, while Unity refuses a scene missing
            // from the build with an error.
            if (index < 0)
            {
                levels.Add(name);
                index = levels.Count - 1;
            }
            LoadLevel(index);
        }

        public static void LoadLevel(int index)
        {
            // The old objects go at once here, while in Unity the load is not immediate.
            GameObject.scene.Clear();
            MonoBehaviour.ClearCoroutines();
            loadedLevel = index;
        }
    }

    public static class Host
    {
        internal static double time;
        internal static int frame;

        public static void Frame(float seconds, params KeyCode[] keys)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            Input.down = keys;
            foreach (MonoBehaviour behaviour in Playing())
            {
                if (!behaviour.started && Plays(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Send("Start", null);
                }
            }
            foreach (MonoBehaviour behaviour in Playing())
            {
                if (behaviour.started && Plays(behaviour))
                {
                    behaviour.Send("Update", null);
                }
            }
            MonoBehaviour.ResumeCoroutines();
            Input.down = new KeyCode[0];
        }

        public static void Enter(Collider a, Collider b)
        {
            Contact("OnTriggerEnter", a, b);
        }

        public static void Exit(Collider a, Collider b)
        {
            Contact("OnTriggerExit", a, b);
        }

        static void Contact(string message, Collider a, Collider b)
        {
            if (a.enabled && b.enabled && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
            {
                a.gameObject.Send(message, b);
                b.gameObject.Send(message, a);
            }
        }

        public static void Reset()
        {
            Application.levels.Clear();
            Application.LoadLevel(0);
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1f;
        }

        static List<MonoBehaviour> Playing()
        {
            return GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Plays(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy && GameObject.scene.Contains(behaviour.gameObject);
        }
    }
}
