// Stand-in for the Unity engine: a plain scene of game objects in memory, the messages the engine
// sends to scripts, one frame at a time, and the members the scripts call. No renderer, no input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's part: the objects of the scene and the frame call that plays them.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// Plays one frame: advances the clocks, then sends Awake, Start and Update where each is due.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            Time.unscaledTime += seconds;
            foreach (string message in new[] { "Awake", "Start", "Update" })
                foreach (GameObject go in scene.ToArray())
                    foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToArray())
                        if (go.activeSelf && scene.Contains(go))
                            script.Play(message);
        }
    }

    public class Object
    {
        /// <summary>
        /// The object leaves the scene at once; it gets OnDisable if it was active.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go == null || !Engine.scene.Contains(go))
                return;
            go.SetActive(false);
            Engine.scene.Remove(go);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.scene)
                if (go.activeSelf)
                    foreach (Component c in go.components)
                        if (c is T t)
                            return t;
            return null;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeSelf;
            activeSelf = value;
            if (wasActive && !value)
                foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
                    script.Play("OnDisable");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class MonoBehaviour : Component
    {
        private bool awoken;
        private bool started;

        /// <summary>
        /// Sends a message to the script's own method of that name, when it is due: Awake once, Start
        /// once after it, Update after Start, OnDisable once awake.
        /// </summary>
        internal void Play(string message)
        {
            bool due;
            switch (message)
            {
            case "Awake":
                due = !awoken;
                awoken = true;
                break;
            case "Start":
                due = awoken && !started;
                started = awoken;
                break;
            case "Update":
                due = started;
                break;
            default:
                due = awoken;
                break;
            }
            if (!due)
                return;
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float unscaledTime;
    }

    /// <summary>
    /// Saved int values, held in memory.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        /// <summary>
        /// The values are only held in memory, so there is nothing to write.
        /// </summary>
        public static void Save()
        {
        }
    }

    /// <summary>
    /// The host's settings, and the calls that leave the game, printed as one line each.
    /// </summary>
    public static class Application
    {
        public static string companyName = "";
        public static string productName = "";
        public static string bundleIdentifier = "";

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }

        public static void LoadLevel(int id)
        {
            Console.WriteLine("LoadLevel: " + id);
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public float fillAmount;
    }
}
