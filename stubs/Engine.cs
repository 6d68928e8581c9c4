// Stand-in for the Unity engine's player loop, scene loading and physics contacts. The public
// calls here are HOST calls: with them the example, the tests and anyone trying the game do the
// engine's part (build a scene, step frames, deliver contacts). See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>One frame lasts 0.02 s of scaled time.</summary>
        public const float FrameTime = 0.02f;

        internal const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static string pendingScene;
        internal static int loadedLevel;
        internal static double now;
        internal static int frame;

        /// <summary>The name of the scene loaded last.</summary>
        public static string ActiveScene { get; private set; } = "";

        /// <summary>Lists a scene and the host code that builds it when it loads.</summary>
        public static void AddScene(string name, Action build) => scenes.Add((name, build));

        /// <summary>Empties the scene, PlayerPrefs, the scene list and input, and sets the statics back.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            scenes.Clear();
            PlayerPrefs.ints.Clear();
            Input.axes.Clear();
            Input.pressed.Clear();
            Input.down.Clear();
            pendingScene = null;
            ActiveScene = "";
            loadedLevel = 0;
            now = 0;
            frame = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            Application.openedURL = null;
            Application.quitRequested = false;
            AdsManager.interstitials = 0;
        }

        /// <summary>Steps for about this many seconds of frames.</summary>
        public static void Run(float seconds) => Step((int)Math.Round(seconds / FrameTime));

        /// <summary>
        /// Each frame: pending Starts, FixedUpdate (none while timeScale is 0), Update, coroutines,
        /// then destroyed objects leave the scene and a requested scene load happens.
        /// </summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                frame++;
                now += FrameTime * Time.timeScale;
                Input.down = new HashSet<string>(Input.pressed);
                Input.pressed.Clear();

                foreach (MonoBehaviour b in Running(false))
                {
                    b.started = true;
                    Send(b, "Start");
                }
                if (Time.timeScale != 0) Running(true).ForEach(b => Send(b, "FixedUpdate"));
                Running(true).ForEach(b => Send(b, "Update"));
                foreach (Coroutine c in coroutines.ToList())
                    if (coroutines.Contains(c) && frame > c.wakeFrame && now >= c.wakeAt - 1e-6) Resume(c);

                objects.RemoveAll(o => o.destroyed);
                objects.ForEach(o => o.components.RemoveAll(c => c.destroyed));
                coroutines.RemoveAll(c => c.owner.destroyed);
                if (pendingScene != null) Load();
                Input.down.Clear();
            }
        }

        /// <summary>
        /// Delivers a contact: OnCollision*2D messages carry a Collision2D naming the other object,
        /// OnTrigger*2D messages the other object's Collider2D. Nothing is sent where either object
        /// is inactive or has its Collider2D disabled.
        /// </summary>
        public static void Contact(string message, GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>() ?? a.AddComponent<Collider2D>();
            Collider2D cb = b.GetComponent<Collider2D>() ?? b.AddComponent<Collider2D>();
            if (a.destroyed || b.destroyed || !a.activeSelf || !b.activeSelf || !ca.enabled || !cb.enabled) return;
            bool trigger = message.StartsWith("OnTrigger");
            SendAll(a, message, trigger ? cb : (object)new Collision2D { gameObject = b });
            SendAll(b, message, trigger ? ca : (object)new Collision2D { gameObject = a });
        }

        private static void SendAll(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour b in target.Behaviours().ToList()) Send(b, message, argument);
        }

        private static List<MonoBehaviour> Running(bool started) =>
            objects.Where(o => !o.destroyed && o.activeSelf).SelectMany(o => o.Behaviours())
                .Where(b => b.enabled && b.awoken && b.started == started).ToList();

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Send(b, "Awake");
        }

        /// <summary>
        /// Calls the message by its exact name, private ones too, unless the object was destroyed
        /// or deactivated; an exception is logged.
        /// </summary>
        internal static void Send(MonoBehaviour b, string message, object argument = null)
        {
            if (b.destroyed || !b.gameObject.activeSelf) return;
            MethodInfo method = null;
            for (Type t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                method = t.GetMethod(message, Declared);
            if (method == null) return;
            try
            {
                method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds waits in scaled time.</summary>
        internal static void Resume(Coroutine c)
        {
            bool more;
            try
            {
                more = !c.owner.destroyed && c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                more = false;
            }
            if (!more)
            {
                coroutines.Remove(c);
                return;
            }
            c.wakeFrame = frame;
            c.wakeAt = now + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
        }

        private static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            objects.Where(o => !o.keep).ToList().ForEach(Object.Destroy);
            objects.RemoveAll(o => o.destroyed);
            coroutines.RemoveAll(c => c.owner.destroyed);
            loadedLevel = scenes.FindIndex(s => s.name == name);
            if (loadedLevel < 0)
            {
                scenes.Add((name, null));
                loadedLevel = scenes.Count - 1;
            }
            ActiveScene = name;
            scenes[loadedLevel].build?.Invoke();
        }
    }
}
