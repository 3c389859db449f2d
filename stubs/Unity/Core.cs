// Stand-in for Unity's UnityEngine core (Object, GameObject, Component, Behaviour, MonoBehaviour, coroutines, Time, Debug, Resources, attributes)
// (the engine is not here); only what the project calls. The messages (Awake, OnEnable, Start, Update, ...) are found by name and sent as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        [NonSerialized] internal bool destroyed;
        [NonSerialized] readonly int id = System.Threading.Interlocked.Increment(ref nextId);
        [NonSerialized] string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && IsNull(this); }
        public override int GetHashCode() { return id; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original) { return Cloner.Clone(original); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original); }

        // Deferred to the end of the frame, as Unity does.
        public static void Destroy(Object obj) { if (!IsNull(obj)) EngineLoop.ScheduleDestroy(obj); }
        public static void DontDestroyOnLoad(Object target) { } // one scene only: nothing is ever unloaded

        // Active objects and enabled behaviours only, as Unity.
        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in EngineLoop.AllObjects)
                if (go.activeInHierarchy)
                    found.AddRange(go.Components().Where(c => !(c is Behaviour) || ((Behaviour)c).enabled).OfType<T>());
            return found.ToArray();
        }

        // Objects that are no scene objects (materials, meshes, sprites) clone as a copy of their values.
        internal virtual Object CloneValues() { var o = (Object)MemberwiseClone(); o.objectName = name + "(Clone)"; return o; }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool active = true, isAsset;
        public string tag = "Untagged";
        public Transform transform { get; internal set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.go = this;
            components.Add(transform);
            EngineLoop.Register(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && !isAsset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            EngineLoop.ActivationChanged(this, was);
        }

        internal Component[] Components() { lock (components) return components.ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            var mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy) EngineLoop.Awaken(mb);
            return c;
        }
        internal void Attach(Component c) { c.go = this; lock (components) components.Add(c); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return Components().FirstOrDefault(c => type.IsInstanceOfType(c)); }
        public Component GetComponent(string type) { return Components().FirstOrDefault(c => c.GetType().Name == type); }
        public T[] GetComponents<T>() { return Components().OfType<T>().ToArray(); }
        public GameObject gameObject { get { return this; } }
        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }
        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            found.AddRange(go.Components().OfType<T>());
            foreach (Transform child in go.transform.Children()) Collect(child.gameObject, includeInactive, found);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        // Active objects only, as Unity; a path "a/b" walks down from a root object.
        public static GameObject Find(string name)
        {
            string[] path = name.TrimStart('/').Split('/');
            foreach (GameObject go in EngineLoop.AllObjects)
            {
                if (!go.activeInHierarchy || go.name != path[0] || (path.Length > 1 && go.transform.parent != null)) continue;
                Transform t = path.Length > 1 ? go.transform.Find(string.Join("/", path, 1, path.Length - 1)) : go.transform;
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go == null ? null : go.transform; } }
        public override string name { get { return go == null ? "" : go.name; } set { if (go != null) go.name = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                var mb = this as MonoBehaviour;
                if (mb != null && go != null && go.activeInHierarchy) EngineLoop.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, enableSent, started;

        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time); }
        public bool IsInvoking(string methodName) { return EngineLoop.IsInvoking(this, methodName); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            EngineLoop.AddCoroutine(co);
            co.Step();
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    // A running coroutine: a stack of nested IEnumerators and what the top one waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        int yieldFrame;
        float resumeAt;
        internal volatile bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        bool Ready()
        {
            object w = waitingFor;
            if (w == null) return Time.frameCount > yieldFrame;
            if (w is WaitForSeconds) return Time.time >= resumeAt;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (w is CustomYieldInstruction) return !((CustomYieldInstruction)w).keepWaiting;
            return Time.frameCount > yieldFrame;
        }

        internal void Step()
        {
            lock (stack) StepLocked();
        }

        void StepLocked()
        {
            while (!done)
            {
                if (!Ready()) return;
                waitingFor = null;
                IEnumerator top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator && !(cur is CustomYieldInstruction)) { stack.Push((IEnumerator)cur); continue; }
                waitingFor = cur;
                yieldFrame = Time.frameCount;
                if (cur is WaitForSeconds) resumeAt = Time.time + ((WaitForSeconds)cur).seconds;
                return;
            }
        }
    }

    public static class Time
    {
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Set to the same value as deltaTime every frame, since there is no Time.timeScale here;
        /// in Unity, deltaTime is scaled by timeScale and this value is not.
        /// </summary>
        public static float unscaledDeltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
    }

    public static class Debug
    {
        /// <summary>
        /// Always true in this stub; in Unity it is true in the Editor and in development builds
        /// and false in release players.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        /// <summary>
        /// The context is ignored here; in Unity it links the logged message to that object in the
        /// Console.
        /// </summary>
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        // As Unity logs it: type, message and the script's frames (the reflection call that sent the message left out).
        public static void LogException(Exception exception)
        {
            var frames = (exception.StackTrace ?? "").Split('\n').Where(l => !l.Contains("System.Reflection.") && !l.Contains("(wrapper managed-to-native)"));
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message + "\n" + string.Join("\n", frames));
        }
    }

    // Prefabs come from the host: Register takes the object out of the scene as an asset for Load to hand out. An asset gets
    // no messages, so the host builds it inactive, registers it, then sets it active (its copies then start active).
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static void Register(string path, GameObject prefab)
        {
            EngineLoop.MakeAsset(prefab);
            lock (assets) assets[path] = prefab;
        }
        public static Object Load(string path) { Object o; lock (assets) assets.TryGetValue(path, out o); return o; }
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// The menu name is dropped; in Unity it sets where the script appears in the Add Component
        /// menu.
        /// </summary>
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// Only one required type per attribute exists here; Unity's RequireComponent also has
        /// constructors that take two or three types.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
