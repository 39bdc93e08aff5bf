// A stand-in for the Unity engine, not Unity itself: the scene's objects, the scripts' frame
// loop, coroutines, scene loading, time, touch input and OnGUI buttons. The host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The player's loop, as the host runs it: it loads a scene of the build list and plays
    /// frames of a fixed length, each with the touch and the OnGUI click that the host gives.
    /// </summary>
    public static class PlayerLoop
    {
        public const double FrameTime = 0.02;

        class Routine
        {
            public IEnumerator steps;
            public double due;
            public bool done;
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static string[] buildList = new string[0];
        static Action<string> makeScene;
        static double time, firstDue = double.MaxValue;
        static string pendingScene;

        internal static Touch[] touches = new Touch[0];
        internal static string click;
        internal static readonly List<string> drawn = new List<string>();

        public static string LoadedScene { get; private set; }
        public static bool Quit { get; internal set; }
        public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }
        /// <summary>The labels of the OnGUI buttons drawn in the last frame.</summary>
        public static IList<string> Buttons { get { return drawn.AsReadOnly(); } }

        /// <summary>
        /// Starts the player anew: the scenes in build order, how each scene's objects are made,
        /// and the scene to open (the first of the list where none is named).
        /// </summary>
        public static void Boot(string[] scenes, Action<string> make, string scene)
        {
            buildList = scenes;
            makeScene = make;
            Time.timeScale = 1f;
            time = 0;
            Quit = false;
            Load(scene ?? scenes[0]);
        }

        internal static void RequestLoad(string scene)
        {
            if (Array.IndexOf(buildList, scene) < 0)
                Console.Error.WriteLine("Scene '" + scene + "' couldn't be loaded: it is not in the build list");
            else
                pendingScene = scene;
        }

        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= buildList.Length)
                Console.Error.WriteLine("Scene " + index + " couldn't be loaded: the build list has " + buildList.Length);
            else
                pendingScene = buildList[index];
        }

        static void Load(string scene)
        {
            objects.Clear();
            routines.Clear();
            drawn.Clear();
            firstDue = double.MaxValue;
            pendingScene = null;
            LoadedScene = scene;
            makeScene(scene);
            StartScripts();
        }

        /// <summary>
        /// One frame: Start for new scripts, every Update, the coroutines whose wait has passed
        /// (in the order they were started), every OnGUI, then a scene load that was asked for.
        /// The touch and the click last this frame only.
        /// </summary>
        public static void Frame(Vector2? touch = null, string clicked = null)
        {
            touches = touch.HasValue ? new[] { new Touch(touch.Value) } : new Touch[0];
            time += FrameTime * Time.timeScale;
            StartScripts();
            foreach (MonoBehaviour script in Scripts())
                script.Call("Update");
            ResumeRoutines();
            drawn.Clear();
            click = clicked;
            foreach (MonoBehaviour script in Scripts())
                script.Call("OnGUI");
            touches = new Touch[0];
            click = null;
            if (pendingScene != null)
                Load(pendingScene);
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                scripts.AddRange(o.GetComponents<MonoBehaviour>());
            return scripts;
        }

        static void StartScripts()
        {
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
        }

        internal static void StartCoroutine(IEnumerator steps)
        {
            Routine routine = new Routine { steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            try
            {
                if (routine.steps.MoveNext())
                {
                    WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
                    routine.due = time + (wait == null ? 0 : wait.seconds);
                    firstDue = Math.Min(firstDue, routine.due);
                    return;
                }
            }
            catch (Exception e)
            {
                Report(e);
            }
            routine.done = true;
        }

        static void ResumeRoutines()
        {
            if (firstDue > time + 1e-6)
                return;
            firstDue = double.MaxValue;
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.done)
                    continue;
                if (routine.due <= time + 1e-6)
                    Step(routine);
                else
                    firstDue = Math.Min(firstDue, routine.due);
            }
            routines.RemoveAll(r => r.done);
        }

        internal static void Report(Exception e)
        {
            Console.Error.WriteLine(e);
        }

        internal static void Call(this MonoBehaviour script, string method)
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m == null)
                return;
            try
            {
                m.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        internal static void Add(GameObject o)
        {
            objects.Add(o);
        }
    }
}
