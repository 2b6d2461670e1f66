// Stand-in for the Unity engine, which can't run here: only the members the game's scripts call,
// and Time.RunFrame, which plays the engine's part of a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object instance)
        {
            return instance != null && !instance.destroyed;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// This only sets the flag: scripts on an inactive object still get Start, Update and
        /// LateUpdate here, while Unity stops them.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform componentTransform)
                transform = componentTransform;
            components.Add(component);
            SceneManager.loaded.Add(component);
            (component as MonoBehaviour)?.Send("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.components.OfType<T>().FirstOrDefault();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class RectTransform : Transform
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add(routine);
        }

        internal void Send(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class SerializeField : Attribute
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return $"({x}, {y}, {z})";
        }
    }

    public struct Quaternion
    {
        /// <summary>
        /// Keeps the angles exactly as given to Euler, so a z of -90 reads back as -90; Unity's
        /// eulerAngles reads 270.
        /// </summary>
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public static class Debug
    {
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only, unlike Unity's PlayerPrefs, which persist between runs.
        /// </summary>
        private static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return _ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            _ints[key] = value;
        }
    }

    public static class Application
    {
        public static string openedURL { get; private set; }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }

        // One frame: Start once before a script's first Update, then Update, one step of each
        // running coroutine (as the engine resumes `yield return null`), then LateUpdate.
        public static void RunFrame(float frameTime)
        {
            deltaTime = frameTime;
            MonoBehaviour[] scripts = SceneManager.loaded.OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour script in scripts)
            {
                if (script && !script.started)
                {
                    script.started = true;
                    script.Send("Start");
                }
            }
            Send(scripts, "Update");
            foreach (MonoBehaviour script in scripts)
            {
                foreach (IEnumerator routine in script.coroutines.ToArray())
                {
                    // Any yielded value resumes on the next frame; Unity would wait on
                    // WaitForSeconds and other yield instructions.
                    if (script && !routine.MoveNext())
                        script.coroutines.Remove(routine);
                }
            }
            Send(scripts, "LateUpdate");
        }

        private static void Send(MonoBehaviour[] scripts, string method)
        {
            foreach (MonoBehaviour script in scripts)
            {
                if (script)
                    script.Send(method);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly List<Component> loaded = new List<Component>();

        public static string loadedScene { get; private set; }

        // Unloads the current scene as the engine does: OnDestroy runs on each script, and its
        // objects test false.
        public static void LoadScene(string sceneName)
        {
            // Unloads at once and loads nothing by name; Unity finishes LoadScene on the next
            // frame and builds the scene's objects from its file.
            foreach (Component component in loaded)
            {
                (component as MonoBehaviour)?.Send("OnDestroy");
                component.destroyed = true;
                component.gameObject.destroyed = true;
            }
            loaded.Clear();
            loadedScene = sceneName;
        }
    }
}
