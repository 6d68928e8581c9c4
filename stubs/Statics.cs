// Stand-in for the Unity engine's static services: saved prefs, time, scene loading, audio
// switches, resources and input. Engine.Reset sets them back; calls marked HOST are for the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float time => (float)Engine.now;
    }

    public static class Application
    {
        /// <summary>HOST: the last address opened.</summary>
        public static string openedURL;
        /// <summary>HOST: true once the game asked to quit.</summary>
        public static bool quitRequested;

        public static int loadedLevel => Engine.loadedLevel;

        /// <summary>The load happens at the end of the frame.</summary>
        public static void LoadLevel(string name) => Engine.pendingScene = name;
        public static void LoadLevel(int index) => Engine.pendingScene = Engine.scenes[index].name;
        public static void OpenURL(string url) => openedURL = url;
        public static void Quit() => quitRequested = true;
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    public static class Resources
    {
        /// <summary>The game's prefabs are art and are not shipped: a blank object outside the scene.</summary>
        public static Object Load(string path) => new GameObject(path, false);
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static HashSet<string> down = new HashSet<string>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        /// <summary>HOST: holds the axis at value until changed.</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        /// <summary>HOST: GetButtonDown(buttonName) is true for the next frame only.</summary>
        public static void PressButton(string buttonName) => pressed.Add(buttonName);
    }
}
