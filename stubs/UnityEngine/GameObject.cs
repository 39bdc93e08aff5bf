// A stand-in for the Unity engine, not Unity itself: game objects, their components, the static
// services (Application, Time, Input, GUILayout) that the scripts call, and the screen size.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>An object of the loaded scene: a name and its components.</summary>
    public sealed class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public string name;

        /// <summary>Makes an object in the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            PlayerLoop.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found)
                    return found;
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T t)
                    found.Add(t);
            return found.ToArray();
        }

        /// <summary>The object of the loaded scene with that name, or null.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject o in PlayerLoop.Objects)
                if (o.name == name)
                    return o;
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    /// <summary>A script. Its Start, Update and OnGUI are found by name and called by the loop.</summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the coroutine at once up to its first yield; the loop resumes it later.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(routine);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public static class Application
    {
        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            PlayerLoop.RequestLoad(name);
        }

        /// <summary>Loads the scene of that index in the build list at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            PlayerLoop.RequestLoad(index);
        }

        public static void Quit()
        {
            PlayerLoop.Quit = true;
        }
    }

    public static class Time
    {
        /// <summary>How fast scaled time runs: 0 freezes every WaitForSeconds. Kept across scene loads.</summary>
        public static float timeScale = 1f;
    }

    public struct Touch
    {
        internal Touch(Vector2 position)
        {
            this.position = position;
        }

        public Vector2 position { get; }
    }

    public static class Input
    {
        public static int touchCount { get { return PlayerLoop.touches.Length; } }
        public static Touch[] touches { get { return (Touch[])PlayerLoop.touches.Clone(); } }

        public static Touch GetTouch(int index)
        {
            return PlayerLoop.touches[index];
        }
    }

    public static class GUILayout
    {
        /// <summary>Draws a button; true in the frame in which the host clicks its label.</summary>
        public static bool Button(string text)
        {
            PlayerLoop.drawn.Add(text);
            return text == PlayerLoop.click;
        }
    }

    internal static class Screen
    {
        internal static int width { get { return 800; } }
        internal static int height { get { return 480; } }
    }
}
