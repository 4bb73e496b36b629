// Stand-in for the Unity engine: the members that src/ calls, and what a host needs to play the engine's part.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        readonly Dictionary<IEnumerator, float> routines = new();

        public void StartCoroutine(IEnumerator routine) => Resume(routine);

        void Resume(IEnumerator routine)
        {
            // Each yield must be a WaitForSeconds; a null yield throws here, unlike Unity, where
            // null waits one frame.
            if (routine.MoveNext()) routines[routine] = Time.time + ((WaitForSeconds)routine.Current).seconds;
            else routines.Remove(routine);
        }

        // The engine's part: after Update, each coroutine whose wait has passed goes on.
        internal void ResumeCoroutines()
        {
            foreach (var routine in routines.Where(r => r.Value <= Time.time).Select(r => r.Key).ToList()) Resume(routine);
        }
    }

    public class GameObject
    {
        public string tag;
        public bool activeSelf = true;
        readonly List<Component> components = new();

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // The engine's part: calls that method, private or not, on each component, as Unity calls Awake, Start, Update and OnTriggerEnter.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                // A method that no component has is skipped without a word, unlike Unity, whose
                // SendMessage by default logs an error.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value == null ? null : new[] { value });
                if (methodName == "Update") (component as MonoBehaviour)?.ResumeCoroutines();
            }
        }
    }

    public class Collider : Component { }
    public class Renderer : Component { public Material material = new(); }
    public class Material { public Color color; }
    public record struct Color(float r, float g, float b);
    public class AudioClip { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public record WaitForSeconds(float seconds);

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)System.Math.Round(f);
    }

    public static class Time
    {
        static float delta;
        internal static float time;
        // The host sets it for each frame; the engine's clock moves on by as much.
        public static float deltaTime { get => delta; set { delta = value; time += value; } }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new();
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static bool isPlaying = true;
        /// <summary>
        /// Only the name changes and every object lives on, unlike Unity, which replaces the
        /// scene's objects.
        /// </summary>
        public static void LoadLevel(string name) => loadedLevelName = name;
        public static void Quit() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
}
