// A stand-in for the Unity engine: time, preferences, scenes, resources, coroutines and settings.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Host.now; } }
        public static float timeScale = 1;
        public static int frameCount { get; internal set; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values stay in this dictionary until Host.Reset, unlike Unity's PlayerPrefs, which
        /// persist across runs.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0; }
        public static void SetFloat(string key, float value) { values[key] = value; }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;
        public static void LoadLevel(string name) { Host.pendingScene = Host.scenes.FindIndex(s => s.name == name); if (Host.pendingScene < 0) Debug.LogError("Scene '" + name + "' is not registered."); }
        public static void LoadLevel(int index) { Host.pendingScene = index; }
        public static void Quit() { Host.QuitCalled = true; }
        /// <summary>
        /// Only records and prints the link, which Unity hands to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Host.OpenedURLs.Add(url); Console.WriteLine("OpenURL: " + url); }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        static int level;
        public static int vSyncCount = 1;
        /// <summary>
        /// Only stores the index; Unity also applies that level's settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
        public static int GetQualityLevel() { return level; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            return Host.assets.TryGetValue(path, out var o) && systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
        internal bool done;
    }
}
