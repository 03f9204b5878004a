// Stand-in for the Unity engine, not rebuilt; GameObject.Frame plays a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Serialization
{
}

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public enum KeyCode
    {
        F3, F5, F6, F7, F8, F9, F10, F11
    }

    public static class Input
    {
        internal static string[] keys;

        public static bool anyKeyDown => keys.Length > 0;

        public static bool GetKeyDown(string key) => keys.Contains(key);

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key.ToString());

        /// <summary>
        /// GetKey is true only for keys pressed this frame, unlike Unity, where it stays true while
        /// the key is held.
        /// </summary>
        public static bool GetKey(KeyCode key) => GetKeyDown(key);
    }

    public static class Time
    {
        public static float timeScale = 1, unscaledDeltaTime, time;
    }

    public static class Random
    {
        private static readonly System.Random random = new();

        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class WaitForSeconds
    {
        public readonly float due;

        public WaitForSeconds(float seconds) => due = Time.time + seconds;
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;

        internal bool awake;

        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                GameObject.waiting.Add(routine);
            }
        }
    }

    public class GameObject
    {
        public static readonly List<GameObject> scene = new();

        internal static readonly List<IEnumerator> waiting = new();

        private readonly List<MonoBehaviour> components = new();

        public string name;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        /// <summary>
        /// Awake and OnEnable wait for the next Frame here, unlike Unity, which runs them during
        /// AddComponent on an active object.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static T FindObjectOfType<T>() => Active().OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            if (activeSelf != value)
            {
                activeSelf = value;
                foreach (var component in components.Where(c => c.awake))
                {
                    Send(component, value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public static void Frame(float seconds, params string[] keys)
        {
            Input.keys = keys;
            Time.unscaledDeltaTime = seconds;
            Time.time += seconds * Time.timeScale;
            foreach (var component in Active().Where(c => !c.awake))
            {
                component.awake = true;
                Send(component, "Awake");
                Send(component, "OnEnable");
            }

            foreach (var component in Active())
            {
                Send(component, "Update");
            }

            waiting.RemoveAll(r => ((WaitForSeconds)r.Current).due <= Time.time && !r.MoveNext());
        }

        private static MonoBehaviour[] Active() => scene.Where(o => o.activeSelf).SelectMany(o => o.components).ToArray();

        private static void Send(MonoBehaviour component, string message)
        {
            var type = component.GetType();
            // Only non-public methods are found, unlike Unity, which also sends Awake, Update and
            // the rest to public methods.
            while (type.GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic) == null && type != typeof(MonoBehaviour))
            {
                type = type.BaseType;
            }

            type.GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}
