/*
 * Stand-in for the Unity engine's static services: time, saved preferences, sound volume, sky,
 * input, logging, the application and scene loading, and the editor's field attributes.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static float scale = 1;

        public static float timeScale
        {
            get { return scale; }
            set { Engine.Change(ref scale, value, "time scale " + value); }
        }

        /// <summary>
        /// Every frame lasts exactly 0.05 s times the time scale, unlike Unity, where deltaTime is
        /// measured per frame.
        /// </summary>
        public static float deltaTime => Engine.frame * scale;
    }

    /// <summary>
    /// Kept in memory; a missing key reads 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void SetInt(string key, int value) => Set(key, value);

        public static void SetString(string key, string value) => Set(key, value);

        static void Set(string key, object value)
        {
            if (values.TryGetValue(key, out object old) && Equals(old, value))
                return;
            values[key] = value;
            Engine.Say("saved " + key + " = " + value);
        }
    }

    public static class AudioListener
    {
        internal static float level = 1;

        public static float volume
        {
            get { return level; }
            set { Engine.Change(ref level, value, "volume " + value); }
        }
    }

    public static class RenderSettings
    {
        internal static Material sky;

        public static Material skybox
        {
            get { return sky; }
            set
            {
                sky = value;
                Engine.Say("skybox " + value?.name);
            }
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;

        /// <summary>
        /// Only button 0 can read as pressed in this stub, while Unity also reports buttons 1 and
        /// 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Say(message?.ToString());
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.Request(name);

        public static void LoadLevelAsync(string name) => Engine.Request(name);

        public static void OpenURL(string url) => Engine.Say("open " + url);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Request(sceneName);

        public static void LoadSceneAsync(string sceneName) => Engine.Request(sceneName);
    }
}
