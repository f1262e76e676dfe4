// Stand-in for the Unity engine's object model and player loop: objects, components, messages,
// time, Invoke, coroutines and scene loading. Nothing is drawn; EngineRunner is the host's side.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in Unity.
        static bool IsNull(Object o) { return o is null || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o && this == o; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>
        /// Destroys at once, children included; Unity delays destruction until after the current
        /// Update loop, so there the object still exists for the rest of that frame.
        /// </summary>
        public static void Destroy(GameObject obj) { EngineRunner.Remove(obj); }
        public static void DontDestroyOnLoad(GameObject obj) { EngineRunner.Root(obj).kept = true; }
        public static GameObject Instantiate(GameObject original)
        {
            GameObject clone = EngineRunner.Clone(original, null);
            clone.name = original.name + "(Clone)";
            EngineRunner.Wake();
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool activeSelf = true, kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineRunner.Add(this);
        }
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value)
        {
            // Sends no OnEnable or OnDisable, which Unity sends when the active state changes.
            activeSelf = value;
            // Awake comes as soon as an object is first active, as in Unity.
            if (value) EngineRunner.Wake();
        }
        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
        public T AddComponent<T>() where T : Component, new()
        {
            // Awake is not called here; it waits for the next Wake from SetActive, Instantiate, a
            // frame or a scene load, while Unity calls Awake inside AddComponent on an active
            // object.
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
        public void SendMessage(string methodName, object value)
        {
            // A message that no script handles is silently ignored in this stub; Unity's
            // SendMessage logs an error when there is no receiver.
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) EngineRunner.Send(b, methodName, value);
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // Any string works as a tag here and an unknown one gives an empty array; Unity throws
            // a UnityException for a tag not defined in its tag list.
            return EngineRunner.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        internal virtual string Describe() { return null; }
        internal Component Copy()
        {
            if (!(this is MonoBehaviour)) return (Component)MemberwiseClone();
            // A script's clone keeps its public fields, as Unity's serialization does; the rest start anew.
            Component c = (Component)Activator.CreateInstance(GetType());
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) f.SetValue(c, f.GetValue(this));
            return c;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (!(parentTransform is null)) parentTransform.children.Remove(this);
                parentTransform = value;
                if (!(value is null)) value.children.Add(this);
            }
        }
        public Vector3 position
        {
            // Only the parent's position is added; parent scale and rotation are ignored, unlike
            // Unity, which applies the parent's whole transform.
            get { return parent is null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent is null ? value : value - parent.position; }
        }
        public Transform FindChild(string childName) { return children.FirstOrDefault(c => c.gameObject.name == childName); }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { EngineRunner.Schedule(this, Call(methodName), time); }
        public void StartCoroutine(IEnumerator routine) { EngineRunner.Step(this, routine); }
        IEnumerator Call(string methodName)
        {
            EngineRunner.Send(this, methodName);
            yield break;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime = EngineRunner.FrameSeconds;
        public static float timeScale = 1;
    }

    namespace SceneManagement
    {
        public static class SceneManager
        {
            // Takes effect at the next frame, as in Unity.
            public static void LoadScene(int sceneBuildIndex) { EngineRunner.pendingScene = sceneBuildIndex; }
        }
    }

    /// <summary>
    /// The host's side of the engine: scene builders, frames, touches, quitting and resetting.
    /// </summary>
    public static class EngineRunner
    {
        public const float FrameSeconds = 0.02f;
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due, long frame)> waiting = new List<(MonoBehaviour, IEnumerator, double, long)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int? pendingScene;
        internal static int loadedScene = -1;
        static double now;
        static long frame;
        static bool building;

        public static void Register(int scene, Action build) { builders[scene] = build; }

        /// <summary>Loads a scene now: the first load of a run, or a test's.</summary>
        public static void Load(int scene)
        {
            pendingScene = scene;
            LoadPending();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameSeconds); i > 0; i--) Frame();
        }

        /// <summary>One frame with one finger at screen pixel x, y.</summary>
        public static void Touch(TouchPhase phase, float x, float y)
        {
            Input.touches.Add(new Touch { phase = phase, position = new Vector2(x, y) });
            Frame();
            Input.touches.Clear();
        }

        public static void Frame()
        {
            LoadPending();
            frame++;
            Time.deltaTime = FrameSeconds * Time.timeScale;
            now += 0.02 * Time.timeScale;
            Wake();
            List<MonoBehaviour> all = Behaviours();
            foreach (MonoBehaviour b in all)
                if (Live(b) && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (MonoBehaviour b in all)
                if (Live(b) && b.started) Send(b, "Update");
            foreach (var w in waiting.ToList())
                if (w.frame <= frame && w.due <= now + 1e-6)
                {
                    waiting.Remove(w);
                    if (Live(w.owner)) Step(w.owner, w.routine);
                }
        }

        public static void Quit()
        {
            foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Send(b, "OnApplicationQuit");
        }

        /// <summary>Destroys everything and starts the engine afresh; PlayerPrefs stay.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) Remove(g);
            waiting.Clear();
            pendingScene = null;
            loadedScene = -1;
            now = frame = 0;
            Time.timeScale = 1;
            Screen.width = 1080;
            Screen.height = 1920;
            Input.touches.Clear();
            Social.Reset();
            Purchasing.BillingStore.pays = false;
        }

        /// <summary>Keeps a built object out of play, as an asset that Instantiate copies.</summary>
        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject g in Tree(go)) objects.Remove(g);
            return go;
        }

        public static GameObject FindObject(string name)
        {
            return objects.FirstOrDefault(g => g.name == name);
        }

        public static Component FindComponent(string typeName)
        {
            return objects.SelectMany(g => g.components).Where(c => c.GetType().Name == typeName)
                .OrderBy(c => c.gameObject.activeInHierarchy ? 0 : 1).FirstOrDefault();
        }

        /// <summary>The renderer's part: the active objects, indented, with what they show.</summary>
        public static string Describe()
        {
            StringBuilder text = new StringBuilder();
            foreach (GameObject g in objects.Where(o => o.transform.parent is null)) Describe(g, 0, text);
            return text.ToString();
        }

        static void Describe(GameObject g, int depth, StringBuilder text)
        {
            if (!g.activeSelf) return;
            text.Append(new string(' ', depth * 2)).Append(g.name);
            Transform t = g.transform;
            if (!t.localPosition.Equals(new Vector3())) text.Append(" at ").Append(t.position);
            if (!t.localScale.Equals(new Vector3(1, 1, 1))) text.Append(" scale ").Append(t.localScale);
            foreach (string shown in g.components.Select(c => c.Describe()).Where(d => d != null)) text.Append(' ').Append(shown);
            text.AppendLine();
            foreach (Transform child in t.children) Describe(child.gameObject, depth + 1, text);
        }

        static void LoadPending()
        {
            if (pendingScene == null) return;
            int scene = pendingScene.Value;
            bool first = loadedScene < 0;
            pendingScene = null;
            foreach (GameObject g in objects.Where(o => !Root(o).kept).ToList()) Remove(g);
            loadedScene = scene;
            building = true;
            builders[scene]();
            building = false;
            Wake();
            if (!first)
                foreach (MonoBehaviour b in Behaviours()) if (Live(b)) Send(b, "OnLevelWasLoaded", scene);
        }

        internal static void Add(GameObject go) { objects.Add(go); }

        internal static void Remove(GameObject go)
        {
            go.transform.parent = null;
            foreach (GameObject g in Tree(go))
            {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject clone = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            clone.transform.parent = parent;
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component copy = c.Copy();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            foreach (Transform child in original.transform.children) Clone(child.gameObject, clone.transform);
            return clone;
        }

        /// <summary>Awake for every active behaviour that has not had it yet, in the order made.</summary>
        internal static void Wake()
        {
            if (building) return;
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && !b.awoken)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
        }

        internal static void Schedule(MonoBehaviour owner, IEnumerator routine, float delay)
        {
            waiting.Add((owner, routine, now + delay, frame + 1));
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                Schedule(owner, routine, routine.Current is WaitForSeconds w ? w.seconds : 0);
        }

        /// <summary>Calls a message by name, private ones included, as Unity does.</summary>
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            if (!methods.TryGetValue((b.GetType(), message), out MethodInfo method))
                methods[(b.GetType(), message)] = method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || b.destroyed) return;
            try { method.Invoke(b, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Console.WriteLine("Exception in " + b.GetType().Name + "." + message + ": " + e.InnerException); }
        }

        static bool Live(MonoBehaviour b) { return !b.destroyed && b.gameObject.activeInHierarchy; }

        internal static GameObject Root(GameObject g)
        {
            while (!(g.transform.parent is null)) g = g.transform.parent.gameObject;
            return g;
        }

        static List<GameObject> Tree(GameObject go)
        {
            List<GameObject> tree = new List<GameObject> { go };
            foreach (Transform child in go.transform.children) tree.AddRange(Tree(child.gameObject));
            return tree;
        }

        static List<MonoBehaviour> Behaviours() { return objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList(); }
    }
}
