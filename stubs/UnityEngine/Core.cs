// Stand-in for the Unity engine's value types and static services: vectors, random numbers, time,
// player prefs (in memory), audio listener, input, application and the log.
using System;
using System.Globalization;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void Set(float newX, float newY, float newZ) => this = new Vector3(newX, newY, newZ);

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 zero => new Vector3(0, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }

    public static class Time
    {
        /// <summary>Scaled: 0.02 s frames times timeScale.</summary>
        public static float deltaTime, time, timeScale = 1;
    }

    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Engine.prefs.TryGetValue(key, out var v) && v is int i ? i : 0;

        public static void SetInt(string key, int value) => Engine.prefs[key] = value;

        public static string GetString(string key) => Engine.prefs.TryGetValue(key, out var v) && v is string s ? s : "";

        public static void SetString(string key, string value) => Engine.prefs[key] = value;

        /// <summary>
        /// Nothing is written here: prefs live only in Engine.prefs for the run, unlike Unity,
        /// which stores them on disk.
        /// </summary>
        public static void Save()
        {
        }

        public static void DeleteAll() => Engine.prefs.Clear();
    }

    public static class AudioListener
    {
        public static float volume = 1;
        public static bool pause;
    }

    /// <summary>
    /// Only Escape is defined, unlike Unity's KeyCode, which has every key.
    /// </summary>
    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);

        public static float GetAxis(string axisName) => Engine.axes.TryGetValue(axisName, out var v) ? v : 0;
    }

    public static class Application
    {
        public static int loadedLevel => SceneManager.GetActiveScene().buildIndex;

        public static void LoadLevel(int index) => SceneManager.LoadScene(index);

        /// <summary>
        /// Only logs the address; Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

        public static void Quit()
        {
            Debug.Log("Quit");
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
