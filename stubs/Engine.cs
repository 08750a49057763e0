// Stand-in for the Unity engine's object model and player loop (UnityEngine.dll is on no registry):
// GameObjects, components, the messages Unity sends, scenes, prefabs and the frame the host steps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public static Object Instantiate(Object original)
        {
            // In this stub only a prefab from RegisterPrefab can be instantiated, and anything
            // else throws a cast error; Unity's Instantiate copies any object or component.
            GameObject copy = ((Prefab)original).build();
            Engine.Awaken();
            return copy;
        }

        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

        /// <summary>
        /// This stub throws a cast error when given a component; Unity applies DontDestroyOnLoad to
        /// that component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    internal sealed class Prefab : Object
    {
        internal Func<GameObject> build;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            Engine.scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// This stub only flips the flag and calls no OnEnable or OnDisable. A behaviour that
        /// becomes active here gets Awake at the next Frame or level load, while Unity calls Awake
        /// during SetActive itself.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public T GetComponentInChildren<T>() where T : Component =>
            GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        // By name, or by a "Parent/Child" path; active objects only.
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return Engine.scene.Find(g => g.activeInHierarchy && Matches(g, path));
        }

        static bool Matches(GameObject g, string[] path)
        {
            for (int i = path.Length - 1; i >= 0; i--, g = g.transform.parent?.gameObject)
            {
                if (g == null || g.name != path[i]) return false;
            }
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Transform parent { get; private set; }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    // What the host uses to drive the stand-in: scenes, prefabs, the frame step, the mouse, prefs and the ad switch.
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static string levelToLoad;
        static int frames;

        public static bool HasQuit { get; internal set; }
        public static bool AdsReady { get; set; } = true;
        public static IEnumerable<GameObject> Objects => scene;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        public static void RegisterPrefab(string path, Func<GameObject> build) => Resources.prefabs[path] = build;

        // Objects not kept by DontDestroyOnLoad go; the scene registered under that name is built.
        public static void LoadLevel(string name)
        {
            foreach (GameObject g in scene.ToArray())
            {
                if (!Root(g).kept) Kill(g);
            }
            scenes[name]();
            Awaken();
        }

        public static void Frame()
        {
            Awaken();
            foreach (MonoBehaviour b in Live())
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in Live())
            {
                if (b.started && Runs(b)) Send(b, "Update");
            }
            Input.wasHeld = Input.held;
            foreach (Object o in destroyQueue.ToArray())
            {
                if (o is GameObject g) Kill(g);
            }
            destroyQueue.Clear();
            if (levelToLoad != null)
            {
                string level = levelToLoad;
                levelToLoad = null;
                LoadLevel(level);
            }
            Time.time = ++frames * Time.deltaTime;
        }

        public static void SetMouse(float x, float y, bool held)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.held = held;
        }

        // Reads the prefs file if there is one; PlayerPrefs.Save writes to it from then on.
        public static void UsePrefsFile(string path)
        {
            PlayerPrefs.file = path;
            if (!System.IO.File.Exists(path)) return;
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                string[] kv = line.Split('=');
                PlayerPrefs.values[kv[0]] = int.Parse(kv[1]);
            }
        }

        // An empty scene at time 0 with no prefs, no input and an ad ready; registrations stay.
        public static void Reset()
        {
            foreach (GameObject g in scene.ToArray()) Kill(g);
            destroyQueue.Clear();
            levelToLoad = null;
            frames = 0;
            Time.time = 0;
            HasQuit = false;
            AdsReady = true;
            AudioListener.pause = false;
            PlayerPrefs.values.Clear();
            PlayerPrefs.file = null;
            SetMouse(0, 0, false);
            Input.wasHeld = false;
        }

        internal static void Awaken()
        {
            foreach (MonoBehaviour b in Live())
            {
                if (!b.awoken && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
            }
        }

        static IEnumerable<MonoBehaviour> Live() => scene.ToArray().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>();

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static void Send(MonoBehaviour b, string message)
        {
            (Type, string) key = (b.GetType(), message);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            }
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

        static void Kill(GameObject g)
        {
            if (g.destroyed) return;
            g.destroyed = true;
            scene.Remove(g);
            g.components.ForEach(c => c.destroyed = true);
            foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
            g.transform.SetParent(null);
        }
    }
}
