// Stand-in for the Unity engine's runtime services that the scripts read: Time, Input, PlayerPrefs,
// Debug (to the console), WaitForSeconds and ExecuteInEditMode. Engine sets the time and clears the rest.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        /// <summary>
        /// Set by whoever drives the scene.
        /// </summary>
        public static Vector3 mousePosition;

        /// <summary>
        /// Not the engine's: a key pressed before a step is down for that one step.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static string GetString(string key, string defaultValue)
        {
            return values.GetValueOrDefault(key) as string ?? defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return values.GetValueOrDefault(key) is int ? (int)values[key] : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message, object context = null)
        {
            Console.WriteLine(Text(message, context));
        }

        public static void LogWarning(object message, object context = null)
        {
            Console.WriteLine("Warning: " + Text(message, context));
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + Text(message, null));
        }

        private static string Text(object message, object context)
        {
            if (context == null)
                return "" + message;
            return message + " (" + (context is Object ? ((Object)context).name : context) + ")";
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute
    {
    }
}
