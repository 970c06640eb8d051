// Stand-in for the Unity player's loop (not Unity's API, and not Unity): the host registers the
// scenes, sets the input and runs the frames; the scripts' messages are called by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The host's scene builders, under the indices that Application.LoadLevel takes.</summary>
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        /// <summary>Every object in the scene, in creation order, children included.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static bool building;
        internal static readonly List<Call> calls = new List<Call>();
        static HashSet<Tuple<BoxCollider2D, BoxCollider2D>> touching = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal class Call
        {
            public float time;
            public GameObject owner;
            public MonoBehaviour target;
            public string method;
        }

        /// <summary>Empties the scene, kept objects too, and forgets pending calls and input.</summary>
        public static void Clear()
        {
            foreach (GameObject o in objects.ToList())
                Remove(o);
            calls.Clear();
            quit = false;
            Application.next = -1;
            Input.Touch(false, Vector3.zero);
            Input.EndFrame();
        }

        /// <summary>Builds scene n; its objects wake only once the whole scene is built.</summary>
        public static void Load(int level)
        {
            foreach (GameObject o in objects.Where(o => !o.kept && o.transform.parent == null).ToList())
                Remove(o);
            Application.loadedLevel = level;
            int first = objects.Count;
            building = true;
            scenes[level]();
            building = false;
            foreach (GameObject o in objects.Skip(first).Where(o => o.transform.parent == null).ToList())
                Activate(o);
        }

        /// <summary>Keeps an object out of the scene, to be copied in by Instantiate.</summary>
        public static GameObject Prefab(GameObject o)
        {
            Remove(o);
            return o;
        }

        /// <summary>One frame: triggers, Start, Update, due Invokes, OnGUI, then a requested level load.</summary>
        public static void Frame()
        {
            List<BoxCollider2D> boxes = Live<BoxCollider2D>();
            var now = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j]))
                    {
                        var pair = Tuple.Create(boxes[i], boxes[j]);
                        now.Add(pair);
                        if (!touching.Contains(pair))
                        {
                            Send(boxes[i].gameObject, "OnTriggerEnter2D", boxes[j]);
                            Send(boxes[j].gameObject, "OnTriggerEnter2D", boxes[i]);
                        }
                    }
            touching = now;
            List<MonoBehaviour> live = Live<MonoBehaviour>();
            foreach (MonoBehaviour b in live.Where(b => !b.started && Alive(b)))
            {
                b.started = true;
                Message(b, "Start");
            }
            foreach (MonoBehaviour b in live.Where(Alive))
                Message(b, "Update");
            foreach (Call c in calls.Where(c => c.time <= Time.time).OrderBy(c => c.time).ToList())
                if (calls.Remove(c) && c.owner.inScene)
                {
                    if (c.target == null)
                        c.owner.SendMessage(c.method);
                    else
                        Message(c.target, c.method);
                }
            GUI.labels.Clear();
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                Message(b, "OnGUI");
            Input.EndFrame();
            Time.time += Time.deltaTime;
            if (Application.next >= 0)
            {
                int level = Application.next;
                Application.next = -1;
                Load(level);
            }
        }

        internal static List<T> Live<T>() where T : Component
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static bool Alive(MonoBehaviour b)
        {
            return b.gameObject.activeInHierarchy;
        }

        static void Send(GameObject o, string method, object arg)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                if (o.inScene)
                    Message(b, method, arg);
        }

        /// <summary>Calls a script's method by name, private ones too; a missing one is passed over.</summary>
        internal static void Message(MonoBehaviour b, string method, params object[] args)
        {
            string key = b.GetType().FullName + "." + method;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
                methods[key] = m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length)
                m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void Later(GameObject owner, MonoBehaviour target, string method, float delay)
        {
            calls.Add(new Call { time = Time.time + delay, owner = owner, target = target, method = method });
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Message(b, "Awake");
            }
            Message(b, "OnEnable");
        }

        /// <summary>Awake (once) and OnEnable for an object that has become active, then its active children.</summary>
        internal static void Activate(GameObject o)
        {
            if (building || !o.activeInHierarchy)
                return;
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                Wake(b);
            foreach (Transform t in o.transform.children.ToList())
                Activate(t.gameObject);
        }

        internal static void Remove(GameObject o)
        {
            if (o.transform.parent != null)
                o.transform.parent.children.Remove(o.transform);
            Leave(o);
        }

        static void Leave(GameObject o)
        {
            o.inScene = false;
            objects.Remove(o);
            foreach (Transform t in o.transform.children)
                Leave(t.gameObject);
        }

        internal static GameObject Copy(GameObject original, Transform parent)
        {
            GameObject o = new GameObject(original.name) { tag = original.tag, layer = original.layer, active = original.active };
            o.transform.parent = parent;
            o.transform.localPosition = original.transform.localPosition;
            foreach (Component c in original.components.Skip(1))
            {
                Component copy = c.Copy();
                copy.gameObject = o;
                o.components.Add(copy);
            }
            foreach (Transform t in original.transform.children)
                Copy(t.gameObject, o.transform);
            return o;
        }

        /// <summary>Empty arrays and styles for a new component's public fields, as Unity's inspector gives them.</summary>
        internal static void Serialize(Component c)
        {
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(c) == null && (f.FieldType.IsArray || f.FieldType == typeof(GUIStyle)))
                    f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : new GUIStyle());
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        internal static int next = -1;

        /// <summary>The level is loaded at the end of the frame.</summary>
        public static void LoadLevel(int level)
        {
            next = level;
        }

        public static void Quit()
        {
            // Only sets a flag that stops the host's loop, where in Unity Quit shuts a built
            // player down.
            Engine.quit = true;
        }
    }

    /// <summary>Mouse button 0 is the one touch. The host sets it, and Back, for the next frame.</summary>
    public static class Input
    {
        static bool held, wasHeld, back;
        public static Vector3 mousePosition;

        public static void Touch(bool down, Vector3 screenPoint)
        {
            held = down;
            mousePosition = screenPoint;
        }

        public static void Back()
        {
            back = true;
        }

        internal static void EndFrame()
        {
            wasHeld = held;
            back = false;
        }

        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
        public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Escape && back; }
    }

    /// <summary>
    /// Only Escape is defined here, where Unity's KeyCode has every key.
    /// </summary>
    public enum KeyCode { Escape = 27 }

    public static class Time
    {
        /// <summary>
        /// A fixed 0.02-second step every frame, where Unity's deltaTime is the measured frame
        /// time; Time.time grows by it at the end of each frame.
        /// </summary>
        public static float time, deltaTime = 0.02f;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 720 × 1280, where Unity reports the device's real screen size.
        /// </summary>
        public static readonly int width = 720, height = 1280;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

        public static int GetInt(string key) { object v; return saved.TryGetValue(key, out v) && v is int ? (int)v : 0; }
        public static float GetFloat(string key) { object v; return saved.TryGetValue(key, out v) && v is float ? (float)v : 0; }
        public static void SetInt(string key, int value) { saved[key] = value; }
        public static void SetFloat(string key, float value) { saved[key] = value; }
        public static void DeleteAll() { saved.Clear(); }
    }
}
