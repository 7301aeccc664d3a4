// Stand-in for the Unity engine: the device (touches, mouse, tilt, screen), time, saved values and
// scene loading. The host sets the device's values; no real device is read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        // Host side: the touches of the coming frames, and the mouse buttons that go down or up
        // in the coming frame only.
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
        public static readonly HashSet<int> mouseButtonsUp = new HashSet<int>();

        public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);

        public static bool GetMouseButtonUp(int button) => mouseButtonsUp.Contains(button);
    }

    public static class Screen
    {
        public static int width, height;
    }

    public static class Time
    {
        public static float timeScale = 1;
        internal static double scaledTime, unscaledTime;

        public static float time => (float)scaledTime;
        public static float deltaTime { get; internal set; }
    }

    // Device storage, kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    // Scenes are not rebuilt: a load records and prints the scene asked for.
    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Console.WriteLine("LoadLevel " + name);
        }
    }
}
