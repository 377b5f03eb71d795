// Stand-in for the part of the Unity engine that runs scripts: the scene, the frame step,
// coroutines and messages. Not part of Unity's API; the example and the tests drive it.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly HashSet<Component> started = new HashSet<Component>();
        private static readonly List<Waiting> coroutines = new List<Waiting>();
        private static int frame;

        private class Waiting
        {
            public IEnumerator routine;
            public int frame;
            public float time;
        }

        /// <summary>
        /// One frame of the given length: Start (once), FixedUpdate, Update, the coroutines that
        /// are due, then LateUpdate, on every live script.
        /// </summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            Time.realtimeSinceStartup += seconds;
            frame++;
            List<Component> scripts = Scripts();
            foreach (Component script in scripts)
            {
                if (started.Add(script))
                    Call(script, "Start", null);
            }
            foreach (Component script in scripts)
                Call(script, "FixedUpdate", null);
            foreach (Component script in scripts)
                Call(script, "Update", null);
            foreach (Waiting waiting in coroutines.ToArray())
            {
                if (waiting.frame <= frame && waiting.time <= Time.time)
                {
                    coroutines.Remove(waiting);
                    StartCoroutine(waiting.routine);
                }
            }
            foreach (Component script in scripts)
                Call(script, "LateUpdate", null);
            Input.keysDown.Clear();
        }

        /// <summary>
        /// Sends a message to every live script, as the engine does with OnApplicationPause and
        /// OnApplicationQuit.
        /// </summary>
        public static void SendToAll(string methodName, object value = null)
        {
            foreach (Component script in Scripts())
                Call(script, methodName, value);
        }

        /// <summary>
        /// Clears the scene, prefs, input, time and the network between runs.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            started.Clear();
            coroutines.Clear();
            frame = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            Time.realtimeSinceStartup = 0;
            Input.keysDown.Clear();
            Input.mousePosition = Vector3.zero;
            PlayerPrefs.values.Clear();
            Camera.main = null;
            Network.Disconnect();
            MasterServer.Clear();
        }

        internal static void StartCoroutine(IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            Waiting waiting = new Waiting();
            waiting.routine = routine;
            waiting.frame = frame + 1;
            if (routine.Current is WaitForSeconds)
                waiting.time = Time.time + ((WaitForSeconds)routine.Current).seconds;
            coroutines.Add(waiting);
        }

        /// <summary>
        /// Calls the named method of a script, with the value where it takes one; a method that
        /// returns IEnumerator is started as a coroutine. No such method is no error.
        /// </summary>
        internal static void Call(Component script, string methodName, object value)
        {
            if (!(script is MonoBehaviour))
                return;
            foreach (MethodInfo method in script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (method.Name != methodName || method.GetParameters().Length > 1)
                    continue;
                object result = method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { value });
                if (result is IEnumerator)
                    StartCoroutine((IEnumerator)result);
                return;
            }
        }

        private static List<Component> Scripts()
        {
            List<Component> scripts = new List<Component>();
            foreach (GameObject gameObject in objects.ToArray())
                scripts.AddRange(gameObject.components.FindAll(c => c is MonoBehaviour));
            return scripts;
        }
    }
}
