// Stand-ins for Unity's static services: Time, Debug, Application, Input, Resources, the scene
// manager, ScriptableObject and the inspector attributes (which have no behaviour outside an editor).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static float s_TimeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get => s_TimeScale; set => s_TimeScale = Math.Max(0f, value); }
        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt; unscaledTime += dt;
            deltaTime = dt * s_TimeScale; time += deltaTime;
        }
        internal static void Reset() { s_TimeScale = 1f; deltaTime = unscaledDeltaTime = time = unscaledTime = 0; frameCount = 0; }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.LogSink(message?.ToString() ?? "Null");
        public static void LogWarning(object message) => Engine.LogSink("Warning: " + message);
        public static void LogError(object message) { Engine.ErrorCount++; Engine.LogSink("Error: " + message); }
        public static void LogException(Exception e) { Engine.ErrorCount++; Engine.LogSink("Exception: " + e); }
    }

    public static class Application
    {
        /// <summary>
        /// These are fixed values in this stub. Unity reports whether the player window actually
        /// has focus and whether the build runs on a mobile platform.
        /// </summary>
        public static bool isFocused => true;
        public static bool isMobilePlatform => false;
        /// <summary>A folder of this machine for saves: GAME_DATA_DIR, or ~/.local/share/game.</summary>
        public static string persistentDataPath { get; internal set; } =
            Environment.GetEnvironmentVariable("GAME_DATA_DIR") is string d && d.Length > 0 ? d
            : System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game");
    }

    /// <summary>
    /// KeyCode members here are numbered from 0 in declaration order. Unity's KeyCode values follow
    /// character codes (Space is 32, A is 97), so casts to and from int give different numbers.
    /// </summary>
    public enum KeyCode
    {
        None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        UpArrow, DownArrow, LeftArrow, RightArrow, Space, Return, Escape,
        Keypad0, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9
    }

    /// <summary>Keys are held and released by the host between frames.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => s_Down.Contains(key);
        internal static void SetKey(KeyCode key, bool down)
        {
            if (down) s_Down.Add(key); else s_Down.Remove(key);
        }
        internal static void Clear() => s_Down.Clear();
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Engine.LoadAsset(path, typeof(T)) as T;
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Only the constructor runs here, and a non-public one is allowed. Unity's CreateInstance
        /// also calls the new object's Awake and OnEnable.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        internal Scene(string name) { this.name = name; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.RequestScene(sceneName);
    }
}
