/*
 * Stand-in for the Unity engine's player loop (not the engine itself): it keeps the live objects,
 * wakes and starts their scripts, runs Update and coroutines in fixed frames of 0.05 s and switches
 * the scenes that the start registers. Nothing is drawn: each thing a player would see or hear is
 * written as one plain line to standard output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frame = 0.05f;
        internal const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        static readonly List<Routine> routines = new List<Routine>();
        static string pending;
        static bool building;
        static double time;
        internal static bool mouseDown;
        internal static Vector3 mouse;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
        }

        public static IEnumerable<GameObject> Objects => objects;

        public static void Register(string scene, Action build)
        {
            scenes[scene] = build;
        }

        /// <summary>
        /// Switches to the scene at once: the start loads its first scene this way.
        /// </summary>
        public static void Load(string scene)
        {
            Request(scene);
            Switch();
        }

        internal static void Request(string scene)
        {
            if (scenes.ContainsKey(scene))
                pending = scene;
            else
                Say("error: no scene named " + scene);
        }

        static void Switch()
        {
            if (pending == null)
                return;
            string scene = pending;
            pending = null;
            foreach (GameObject o in objects.ToArray())
                if (!o.kept)
                    o.Remove();
            Say("scene " + scene);
            building = true;
            try
            {
                scenes[scene]();
            }
            finally
            {
                building = false;
            }
        }

        public static void Step()
        {
            time += Time.deltaTime;
            Wake();
            foreach (MonoBehaviour b in Scripts())
                if (b.started && b.gameObject.activeSelf && b.enabled && !b.destroyed)
                    Call(b, "Update");
            foreach (Routine r in routines.ToArray())
                if (routines.Contains(r) && time + 1e-4 >= r.until)
                    Resume(r);
            mouseDown = false;
            Switch();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--)
                Step();
        }

        /// <summary>
        /// A left click at that screen point, held for one frame.
        /// </summary>
        public static void Click(float x, float y)
        {
            mouse = new Vector3(x, y, 0);
            mouseDown = true;
            Step();
        }

        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray())
                o.Remove();
            scenes.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            pending = null;
            time = 0;
            mouseDown = false;
            Time.scale = 1;
            AudioListener.level = 1;
            RenderSettings.sky = null;
        }

        public static Component Find(Type type)
        {
            return objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>
        /// One line: the object's active flag, transform, and its components with their enabled
        /// flags and animator parameters.
        /// </summary>
        public static string Describe(GameObject o)
        {
            Transform t = o.transform;
            IEnumerable<string> parts = o.components.Where(c => c != t).Select(c => c.GetType().Name
                + (c is Behaviour b ? (b.enabled ? " on" : " off") : "")
                + (c is Animator a ? string.Concat(a.parameters.Select(p => " " + p.Key + "=" + p.Value)) : ""));
            return o.name + ": " + (o.activeSelf ? "active" : "inactive") + ", position " + t.position
                + ", angles " + t.eulerAngles + ", scale " + t.localScale + "; " + string.Join(", ", parts);
        }

        /// <summary>
        /// Sets the field and writes the line, when the value changes.
        /// </summary>
        internal static void Change<T>(ref T field, T value, string line)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            Say(line);
        }

        internal static void Say(string line)
        {
            if (!building)
                Console.WriteLine(line);
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        }

        /// <summary>
        /// Every Awake of a pass runs before any Start; a pass repeats while it woke or started
        /// anything, so what a Start switches on wakes in the same frame.
        /// </summary>
        static void Wake()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (MonoBehaviour b in Scripts().Where(b => !b.awoken && !b.destroyed && b.gameObject.activeSelf))
                {
                    b.awoken = again = true;
                    Call(b, "Awake");
                }
                foreach (MonoBehaviour b in Scripts().Where(b => !b.started && b.awoken && !b.destroyed && b.gameObject.activeSelf && b.enabled))
                {
                    b.started = again = true;
                    Call(b, "Start");
                }
            }
        }

        static void Call(object target, string method)
        {
            MethodInfo m = target.GetType().GetMethod(method, members, null, Type.EmptyTypes, null);
            if (m != null)
                Invoke(target, m, null);
        }

        internal static object Invoke(object target, MethodInfo method, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Say(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return null;
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Say(e.GetType().Name + ": " + e.Message);
                more = false;
            }
            if (more)
                r.until = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
            else
                routines.Remove(r);
        }

        /// <summary>
        /// A coroutine ends when its object is switched off or destroyed.
        /// </summary>
        internal static void StopRoutines(GameObject o)
        {
            routines.RemoveAll(r => ReferenceEquals(r.owner.gameObject, o));
        }
    }
}
