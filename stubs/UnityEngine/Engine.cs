// Stand-in for the Unity engine, not Unity itself: the frame loop, time, input, coroutines and scene
// loading. The host program (example/) registers a builder for each scene, boots the first one and
// drives the frames; Engine and the host members of Input are its side, not Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<Component> components = new List<Component>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<Routine> routines = new List<Routine>();
        static bool building;
        static string pendingScene;
        static AsyncOperation pendingAsync;
        internal static double time, realTime;
        static int frame;

        public static string Scene { get; private set; }

        public static void AddScene(string name, Action build) => scenes[name] = build;

        // Starts over: time from zero, the first scene built and woken.
        public static void Boot(string firstScene)
        {
            time = realTime = 0;
            Time.timeScale = 1f;
            Input.Reset();
            pendingScene = null;
            pendingAsync = null;
            LoadNow(firstScene);
        }

        static void LoadNow(string scene)
        {
            if (!scenes.TryGetValue(scene, out var build))
            {
                Console.WriteLine("Scene '" + scene + "' couldn't be loaded");
                return;
            }
            foreach (var c in components)
            {
                c.destroyed = true;
                c.gameObject.destroyed = true;
            }
            components.Clear();
            routines.Clear();
            Scene = scene;
            building = true;
            try { build(); }
            finally { building = false; }
            Wake();
        }

        internal static void Load(string scene) => pendingScene = scene;

        internal static AsyncOperation LoadAsync(string scene) => pendingAsync = new AsyncOperation { scene = scene };

        // Awake runs once for each component whose object is active, except while a scene is built.
        internal static void Wake()
        {
            if (building) return;
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour m && !m.awoken && !m.destroyed && m.gameObject.activeInHierarchy)
                {
                    m.awoken = true;
                    Call(m, "Awake");
                }
        }

        static bool Live(MonoBehaviour m) => !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;

        public static void Frame()
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            time += Time.deltaTime;
            realTime += FrameTime;
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour m && m.awoken && !m.started && Live(m))
                {
                    m.started = true;
                    if (Call(m, "Start") is IEnumerator routine) m.StartCoroutine(routine);
                }
            CallAll("Update");
            foreach (var r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frame && time >= r.until && !Step(r)) routines.Remove(r);
            }
            CallAll("LateUpdate");
            Input.EndFrame();
            components.RemoveAll(c => c.destroyed);
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                pendingAsync = null;
                LoadNow(scene);
            }
            else if (pendingAsync != null)
            {
                var operation = pendingAsync;
                if (operation.progress < 0.9f) operation.progress = Math.Min(0.9f, operation.progress + 0.3f);
                else
                {
                    pendingAsync = null;
                    LoadNow(operation.scene);
                    operation.isDone = true;
                }
            }
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Frame();
        }

        // The player's click on an object: its scripts' OnMouseUp.
        public static void Tap(GameObject target)
        {
            foreach (var c in target.components.ToArray())
                if (c is MonoBehaviour m && Live(m)) Call(m, "OnMouseUp");
        }

        static void CallAll(string method)
        {
            for (int i = 0; i < components.Count; i++)
                if (components[i] is MonoBehaviour m && m.started && Live(m)) Call(m, method);
        }

        static object Call(MonoBehaviour m, string method)
        {
            var key = (m.GetType(), method);
            if (!methods.TryGetValue(key, out var info))
                methods[key] = info = m.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try { return info?.Invoke(m, null); }
            catch (TargetInvocationException e) { Report(e.InnerException); return null; }
        }

        // An exception in a script is printed and the game goes on, as in Unity's console.
        public static void Report(Exception e) => Console.WriteLine(e);

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            if (Step(routine)) routines.Add(routine);
        }

        // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds scaled time.
        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            r.frame = frame;
            r.until = r.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            return true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation
    {
        internal string scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time => (float)Engine.time;
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly bool[] down = new bool[3];
        public static Vector3 mousePosition { get; private set; }

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;
        public static bool GetMouseButtonDown(int button) => down[button];

        // Host side: an axis held at a value, a mouse button pressed for the next frame.
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static void PressMouseButton(int button, Vector3 position)
        {
            mousePosition = position;
            down[button] = true;
        }

        internal static void EndFrame() => Array.Clear(down);

        internal static void Reset()
        {
            axes.Clear();
            EndFrame();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // The new scene replaces the current one at the end of the frame; static fields keep their values.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadAsync(sceneName);
    }
}

namespace UnityEngine.Advertisements
{
    // Six scripts import this namespace and call nothing in it; no ad service is written.
    public static class Advertisement { }
}
