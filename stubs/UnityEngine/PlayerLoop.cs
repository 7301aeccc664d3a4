// Stand-in for the Unity engine: the player loop that runs the scripts frame by frame, their
// coroutines and the waits they yield. Host side: the example and the tests call Step and Clear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // Waits the given seconds of scaled time.
    public class WaitForSeconds
    {
        internal readonly double until;

        public WaitForSeconds(float seconds)
        {
            until = Time.scaledTime + seconds;
        }
    }

    // Waits the given seconds of real time, whatever the time scale.
    public class WaitForSecondsRealtime
    {
        internal readonly double until;

        public WaitForSecondsRealtime(float seconds)
        {
            until = Time.unscaledTime + seconds;
        }
    }

    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
        static int frame;

        // One frame, as the engine runs it. The scripts' methods are called by name, whatever
        // their declaration.
        public static void Step(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.scaledTime += Time.deltaTime;
            Time.unscaledTime += deltaTime;
            var starting = Behaviours().Where(b => !b.started).ToList();
            foreach (var behaviour in starting)
            {
                behaviour.started = true;
                Call(behaviour, "Awake");
                Call(behaviour, "Main");
            }
            foreach (var behaviour in starting)
            {
                Call(behaviour, "Start");
            }
            foreach (var method in new[] { "FixedUpdate", "Update" })
            {
                foreach (var behaviour in Behaviours().Where(Runs))
                {
                    Call(behaviour, method);
                }
            }
            foreach (var coroutine in coroutines.ToList())
            {
                if (!objects.Contains(coroutine.owner.gameObject) || Due(coroutine.routine.Current, coroutine.frame) && !coroutine.routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
            foreach (var behaviour in Behaviours().Where(Runs))
            {
                Call(behaviour, "OnGUI");
            }
            Input.mouseButtonsDown.Clear();
            Input.mouseButtonsUp.Clear();
        }

        // Drops the scene, the coroutines, the input and the draws, and sets time back. PlayerPrefs
        // stay, as device storage does.
        public static void Clear()
        {
            objects.Clear();
            coroutines.Clear();
            Input.touches = new Touch[0];
            Input.mousePosition = Input.acceleration = default;
            Input.mouseButtonsDown.Clear();
            Input.mouseButtonsUp.Clear();
            GUI.draws.Clear();
            Time.scaledTime = Time.unscaledTime = Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.loadedLevelName = null;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add((owner, routine, frame));
            }
        }

        // Calls the method of that name taking that many arguments, if the behaviour has one; one
        // that returns IEnumerator runs as a coroutine.
        internal static void Call(MonoBehaviour behaviour, string name, params object[] args)
        {
            var method = behaviour.GetType()
                .GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
            if (method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
            {
                StartCoroutine(behaviour, routine);
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour behaviour) => behaviour.started && behaviour.enabled && behaviour.gameObject.active && objects.Contains(behaviour.gameObject);

        static bool Due(object wait, int startFrame)
        {
            switch (wait)
            {
                case WaitForSeconds scaled:
                    return Time.scaledTime >= scaled.until;
                case WaitForSecondsRealtime real:
                    return Time.unscaledTime >= real.until;
                default:
                    return frame > startFrame;
            }
        }
    }
}
