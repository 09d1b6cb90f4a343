// Stand-in for Unity's runtime services: Time, Debug, PlayerPrefs (in memory), Application, WaitForSeconds, AsyncOperation, Input and Screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The frame's seconds times timeScale.
        /// </summary>
        public static float deltaTime { get; internal set; }

        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }

        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }

        public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }

        public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static void SetFloat(string key, float value) { values[key] = value; }

        public static void SetString(string key, string value) { values[key] = value; }

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// The scene changes at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Host.pendingLoad = new AsyncOperation(name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            Host.pendingLoad = new AsyncOperation(name);
            return Host.pendingLoad;
        }

        /// <summary>
        /// There is no browser: the address is logged.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    /// <summary>
    /// A scene load; it is done at the end of the first frame in which activation is allowed.
    /// </summary>
    public class AsyncOperation
    {
        internal readonly string sceneName;

        internal AsyncOperation(string sceneName) { this.sceneName = sceneName; }

        public bool allowSceneActivation = true;

        public bool isDone { get; internal set; }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>
    /// Touches are the ones the host sets.
    /// </summary>
    public static class Input
    {
        internal static readonly List<Touch> current = new List<Touch>();

        public static Touch[] touches { get { return current.ToArray(); } }

        public static int touchCount { get { return current.Count; } }

        public static Touch GetTouch(int index) { return current[index]; }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
    }
}
