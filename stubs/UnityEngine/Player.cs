// The engine's player, which the start and the tests drive in Unity's place: it loads the scenes of
// the build order, runs frames at 50 a second and delivers the player's typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Plays the game in the engine's place. It builds a scene from the build order, wakes and
    /// starts its scripts, then steps fixed frames that run Update, Invokes, coroutines and
    /// LateUpdate. It turns each typed command line into a message, an input change, a wait or a
    /// printout.
    /// </summary>
    public static class Player
    {
        internal const double Epsilon = 1e-4;
        /// <summary>The build order: each entry builds its scene's objects.</summary>
        public static Action[] scenes;
        public static bool quit;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static double time;
        internal static int frame;
        internal static int level;
        internal static int pending = -1;
        private static bool building;
        private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Starts play afresh at scene 0.</summary>
        public static void Boot()
        {
            Time.timeScale = 1f;
            AudioListener.pause = false;
            Input.held = null;
            Input.horizontal = 0f;
            Input.vertical = 0f;
            quit = false;
            Load(0);
        }

        /// <summary>Boots, then plays one command a line until quit or the end of input.</summary>
        public static void Run(TextReader input)
        {
            Boot();
            string line;
            while (!quit && (line = input.ReadLine()) != null)
            {
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine("> " + line);
                }
                Command(line);
            }
        }

        public static void Command(string line)
        {
            string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
            {
                return;
            }
            string rest = line.Trim().Substring(w[0].Length).Trim();
            try
            {
                switch (w[0])
                {
                    case "tap":
                        Deliver(Need(rest), "OnMouseDown", null, false, SendMessageOptions.DontRequireReceiver);
                        break;
                    case "click":
                        Deliver(Need(w[1]), w[2], w.Length > 3 ? int.Parse(w[3]) : 0, w.Length > 3, SendMessageOptions.RequireReceiver);
                        break;
                    case "enter":
                    case "stay":
                        Deliver(Need(w[1]), w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerStay", Need(w[2]).GetComponent<Collider>(), true, SendMessageOptions.DontRequireReceiver);
                        break;
                    case "hit":
                        Deliver(Need(w[1]), "OnCollisionEnter", new Collision(Need(w[2])), true, SendMessageOptions.DontRequireReceiver);
                        break;
                    case "speed":
                        GameObject car = Need(w[1]);
                        car.GetComponent<Rigidbody>().velocity = car.transform.forward * Number(w[2]);
                        break;
                    case "axis":
                        Input.horizontal = Number(w[1]);
                        Input.vertical = Number(w[2]);
                        break;
                    case "key":
                        Input.held = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]);
                        break;
                    case "wait":
                        for (long n = (long)Math.Round(Number(w[1]) * 50); n > 0 && !quit; n--)
                        {
                            Frame();
                        }
                        break;
                    case "show":
                        Show(Need(rest));
                        break;
                    case "quit":
                        quit = true;
                        break;
                    default:
                        Console.WriteLine("unknown command " + w[0]);
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("cannot " + line.Trim() + ": " + e.Message);
            }
        }

        /// <summary>Any object of the scene, active or not, by name or by a path such as "a/b".</summary>
        public static GameObject Lookup(string path)
        {
            string[] parts = path.Split('/');
            GameObject go = objects.Find(o => o.name == parts[0]);
            for (int i = 1; go != null && i < parts.Length; i++)
            {
                Transform child = go.transform.FindChild(parts[i]);
                go = child == null ? null : child.gameObject;
            }
            return go;
        }

        private static GameObject Need(string name)
        {
            GameObject go = Lookup(name);
            if (go == null)
            {
                throw new ArgumentException("no object " + name);
            }
            return go;
        }

        private static float Number(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }

        private static void Deliver(GameObject go, string method, object value, bool hasValue, SendMessageOptions options)
        {
            if (!go.activeInHierarchy)
            {
                Console.WriteLine(go.name + " is not active");
            }
            go.Send(method, value, hasValue, options);
        }

        private static void Show(GameObject go)
        {
            Transform t = go.transform;
            Console.WriteLine(go.name + ": active " + go.activeInHierarchy + " (self " + go.activeSelf + "), tag " + go.tag
                + ", parent " + (t.parent == null ? "-" : t.parent.gameObject.name) + ", position " + t.position + ", rotation " + t.localRotation);
            foreach (Component c in go.components)
            {
                if (!(c is Transform))
                {
                    Console.WriteLine("  " + c.GetType().Name + " " + c.State());
                }
            }
        }

        /// <summary>One frame: Start, Update, Invokes, coroutines, LateUpdate, then a pending load.</summary>
        private static void Frame()
        {
            frame++;
            // Every frame lasts 0.02 seconds times timeScale, so deltaTime is 0 while time is
            // frozen; in Unity, deltaTime follows the real frame time.
            double dt = 0.02 * Time.timeScale;
            Time.deltaTime = (float)dt;
            time += dt;
            StartPass();
            // Unlike Unity, no FixedUpdate or physics step runs in a frame.
            Each("Update");
            foreach (Invocation invocation in invokes.ToArray())
            {
                invocation.Run();
            }
            foreach (MonoBehaviour script in Scripts(null, true))
            {
                foreach (Routine r in script.routines.ToArray())
                {
                    if (script.routines.Contains(r) && r.Due && !r.Step())
                    {
                        script.routines.Remove(r);
                    }
                }
            }
            Each("LateUpdate");
            Input.held = null;
            if (pending >= 0)
            {
                Load(pending);
            }
        }

        private static void Load(int index)
        {
            pending = -1;
            foreach (MonoBehaviour script in Scripts(null, true))
            {
                script.routines.Clear();
            }
            // The old scene's objects are dropped without OnDisable or OnDestroy, which Unity
            // calls when it unloads a scene.
            objects = new List<GameObject>();
            invokes.Clear();
            level = index;
            building = true;
            try
            {
                scenes[index]();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in objects.ToArray())
            {
                if (go.transform.parent == null && go.activeSelf)
                {
                    Awaken(go);
                }
            }
            StartPass();
        }

        private static bool Live(MonoBehaviour script)
        {
            return script.enabled && script.gameObject.activeInHierarchy && script.gameObject.components.Contains(script);
        }

        /// <summary>Start runs once for each live script before its first Update.</summary>
        private static void StartPass()
        {
            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour script in Scripts(null, true))
                {
                    if (!script.started && Live(script))
                    {
                        script.started = true;
                        any = true;
                        Call(script, "Start", null, false);
                    }
                }
            }
        }

        private static void Each(string method)
        {
            foreach (MonoBehaviour script in Scripts(null, true))
            {
                if (script.started && Live(script))
                {
                    Call(script, method, null, false);
                }
            }
        }

        /// <summary>Awake for the scripts of an object that has become active, and of its active children.</summary>
        internal static void Awaken(GameObject go)
        {
            if (building)
            {
                return;
            }
            foreach (MonoBehaviour script in Scripts(go, false))
            {
                if (!script.awoken)
                {
                    script.awoken = true;
                    Call(script, "Awake", null, false);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Awaken(child.gameObject);
                }
            }
        }

        /// <summary>The scripts of one object (with its children when deep), or of the whole scene when go is null.</summary>
        internal static List<MonoBehaviour> Scripts(GameObject go, bool deep)
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in go == null ? objects.ToArray() : new[] { go })
            {
                foreach (Component c in o.components)
                {
                    MonoBehaviour script = c as MonoBehaviour;
                    if (script != null)
                    {
                        scripts.Add(script);
                    }
                }
                if (go != null && deep)
                {
                    foreach (Transform child in o.transform.children)
                    {
                        scripts.AddRange(Scripts(child.gameObject, true));
                    }
                }
            }
            return scripts;
        }

        /// <summary>Calls a script's method by name, public or not, with no parameter or one; false if it has none.</summary>
        internal static bool Call(MonoBehaviour script, string method, object value, bool hasValue)
        {
            string key = script.GetType().FullName + "." + method;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = script.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                        c => c.Name == method && c.GetParameters().Length <= 1);
                }
                methods[key] = m;
            }
            if (m == null)
            {
                return false;
            }
            ParameterInfo[] parameters = m.GetParameters();
            object[] args = null;
            if (parameters.Length == 1)
            {
                Type type = parameters[0].ParameterType;
                args = new[] { hasValue && value is IConvertible && type.IsPrimitive ? Convert.ChangeType(value, type) : hasValue ? value : null };
            }
            try
            {
                m.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, script, method);
            }
            return true;
        }

        /// <summary>An exception in a script is printed, and play goes on.</summary>
        internal static void Report(Exception e, MonoBehaviour script, string where)
        {
            // Only the exception's type and message are printed; Unity's log also carries the
            // stack trace.
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + script.GetType().Name + "." + where + " on " + script.gameObject.name + ")");
        }
    }
}
