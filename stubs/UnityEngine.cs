// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SocialPlatforms). It is not
// the engine: it holds the least that runs the game's scripts as Unity runs them. Engine is the host's
// side of it: the host builds each scene and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();

        // As in Unity, an object destroyed with its scene compares equal to null.
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        /// <summary>
        /// Only sets the flag: unlike Unity, which calls OnEnable or OnDisable, no script is
        /// notified.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unlike Unity, which calls Awake on the new script at once, this only creates the
        /// component; no Awake runs here.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Calls the method on each script of this object that has it, private ones too.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in GetComponents<MonoBehaviour>())
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null) Engine.Call(script, method, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public static void print(object message) => Debug.Log(message);
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public void Rotate(Vector3 angles) => rotation = rotation * Quaternion.Euler(angles);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
        public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);

        /// <summary>Turns the forward axis (+Z) toward the target, keeping the world's up.</summary>
        public void LookAt(Transform target)
        {
            var d = target.position - position;
            var length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (length == 0) return;
            eulerAngles = new Vector3(MathF.Asin(-d.y / length) * Mathf.Rad2Deg, MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    public static class Application
    {
        internal static int pendingLevel = -1;
        public static int loadedLevel { get; internal set; }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadLevel(int index) => pendingLevel = index;
        /// <summary>
        /// Only logs the URL, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.QuitRequested = true;
        }
    }

    public enum KeyCode { Escape, W, S, Alpha5 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        // The host's side: the player holds a key, or lets it go.
        public static void Press(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        public static void Release(KeyCode key) => held.Remove(key);
        internal static void EndFrame() => down.Clear();
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static IReadOnlyDictionary<string, int> All => ints;
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void Save() { }
        public static void DeleteAll() => ints.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Handheld
    {
        public static void StartActivityIndicator() => Debug.Log("Handheld: activity indicator started");
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Once set, isPlaying never returns to false, unlike Unity, where it does when the clip
        /// ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class Collider : Behaviour { }
    public class BoxCollider : Collider { }
    public class SpriteRenderer : Behaviour { }

    /// <summary>
    /// The player loop, driven by the host: Load builds a scene through SceneBuilder, and Frame runs
    /// one frame.
    /// </summary>
    public static class Engine
    {
        sealed class Routine
        {
            public IEnumerator body;
            public double wakeAt;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static double clock;
        static int frameCount;

        public static Action<int> SceneBuilder;
        public static bool QuitRequested;
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Destroys the scene's objects with their coroutines, then builds the given one.</summary>
        public static void Load(int level)
        {
            Application.pendingLevel = -1;
            foreach (var o in objects)
            {
                o.destroyed = true;
                foreach (var c in o.components) c.destroyed = true;
            }
            objects.Clear();
            routines.Clear();
            Application.loadedLevel = level;
            SceneBuilder(level);
        }

        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            var scripts = objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
            foreach (var s in scripts.Where(s => Live(s) && !s.started))
            {
                s.started = true;
                Call(s, "Start");
            }
            foreach (var s in scripts.Where(s => Live(s) && s.started)) Call(s, "Update");
            foreach (var r in routines.ToList())
            {
                bool due = r.wakeAt < 0 ? frameCount > r.frame : clock >= r.wakeAt - 1e-6;
                if (due && !Step(r)) routines.Remove(r);
            }
            foreach (var s in scripts.Where(s => Live(s) && s.started)) Call(s, "LateUpdate");
            Input.EndFrame();
            if (Application.pendingLevel >= 0) Load(Application.pendingLevel);
        }

        static bool Live(MonoBehaviour s) => s.enabled && s.gameObject.activeSelf && !s.destroyed;

        static void Call(MonoBehaviour script, string methodName)
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null) Call(script, method);
        }

        /// <summary>Runs a script's method as Unity does: an IEnumerator it returns runs as a coroutine,
        /// and an exception is logged, not thrown.</summary>
        public static void Call(MonoBehaviour script, MethodInfo method, params object[] args)
        {
            try
            {
                if (method.Invoke(script, args) is IEnumerator routine) StartCoroutine(script, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        /// <summary>
        /// The owner is ignored, so a coroutine keeps running after its object is deactivated,
        /// whereas Unity stops it then.
        /// </summary>
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { body = body };
            if (Step(routine)) routines.Add(routine);
        }

        static bool Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + ": " + e.Message);
                return false;
            }
            r.frame = frameCount;
            r.wakeAt = r.body.Current is WaitForSeconds wait ? clock + wait.seconds : -1;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Only gives the namespace a type, for src/'s using lines.</summary>
    public interface ILocalUser { }
}
