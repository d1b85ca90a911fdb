// Plain stand-in for the Unity engine, not the engine: its frame loop, with the objects of the
// running scene, and the static helpers that src/ calls.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        // Set by Application.Quit; no frame runs after it.
        public static bool quit;
        static List<IEnumerator> routines = new List<IEnumerator>();
        internal static List<IEnumerator> newRoutines = new List<IEnumerator>();

        // Empties the scene, for a new one to be built.
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            newRoutines.Clear();
            Input.Reset();
            quit = false;
        }

        // Runs one frame: a Mouse0 press sends OnMouseDown to the object under the mouse, then every
        // enabled behaviour on an active object gets Start (once), Update, its
        // coroutines' next step and OnGUI, and playing animations move on by one step.
        public static void Frame()
        {
            if (quit)
            {
                return;
            }
            RaycastHit hit;
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(ray.origin, ray.direction, out hit, Mathf.Infinity))
                {
                    foreach (Component component in hit.collider.gameObject.components.ToArray())
                    {
                        if (component is MonoBehaviour behaviour && behaviour.enabled)
                        {
                            Call(behaviour, "OnMouseDown");
                        }
                    }
                }
            }
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
            {
                foreach (Component component in o.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            Each(behaviours, "Start");
            Each(behaviours, "Update");
            routines.RemoveAll(routine => !routine.MoveNext());
            routines.AddRange(newRoutines);
            newRoutines.Clear();
            Each(behaviours, "OnGUI");
            foreach (GameObject o in objects)
            {
                if (o.activeInHierarchy && o.animation != null)
                {
                    o.animation.Advance(Time.deltaTime);
                }
            }
            Input.EndFrame();
        }

        // Enabled and active is checked per call, since an earlier script may change it.
        static void Each(List<MonoBehaviour> behaviours, string method)
        {
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                if (method != "Start")
                {
                    Call(behaviour, method);
                }
            }
        }

        // Calls the script's own method of that name, public or private, if it has one.
        static void Call(MonoBehaviour behaviour, string method)
        {
            MethodInfo found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (found != null)
            {
                found.Invoke(behaviour, null);
            }
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public static class Time
    {
        // Every frame lasts 0.02 s.
        public static float deltaTime { get { return 0.02f; } }
        public static float timeScale { get { return 1f; } }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        // max is excluded.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;

        // min when value is below it, else max when value is above it; never throws when max < min.
        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }
            if (value > max)
            {
                return max;
            }
            return value;
        }
    }

    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public struct Color
    {
        public float r, g, b;

        public static Color red { get { return new Color { r = 1 }; } }
        public static Color green { get { return new Color { g = 1 }; } }
    }
}
