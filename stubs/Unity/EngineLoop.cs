// Stand-in for Unity's player loop and scene (the engine is not here): the live GameObjects, the messages sent by name,
// Invoke, coroutines, deferred Destroy and Instantiate's deep clone. EngineLoop is the host's handle on it (example/ and tests).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> registry = new List<GameObject>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> doomed = new List<Object>();

        class Invocation { public MonoBehaviour target; public string method; public float due; }

        // Every live scene object, in hierarchy order (roots in creation order, each followed by its children).
        public static IList<GameObject> AllObjects
        {
            get
            {
                GameObject[] all;
                lock (registry) all = registry.ToArray();
                var ordered = new List<GameObject>();
                foreach (GameObject go in all)
                    if (go.transform.parent == null) AddTree(go, ordered);
                return ordered;
            }
        }
        static void AddTree(GameObject go, List<GameObject> into)
        {
            if (go.destroyed || go.isAsset) return;
            into.Add(go);
            foreach (Transform t in go.transform.Children()) AddTree(t.gameObject, into);
        }

        // The first active GameObject of that name, else any of that name.
        public static GameObject Find(string name)
        {
            var all = AllObjects;
            return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? all.FirstOrDefault(g => g.name == name);
        }

        // One frame: time, pending Start, Update, due Invokes, coroutine steps, LateUpdate, then the deferred Destroys.
        public static void Frame(float deltaTime)
        {
            // No FixedUpdate is ever sent from this loop, unlike Unity, which calls it on a fixed
            // time step alongside Update.
            Time.frameCount++;
            Time.unscaledDeltaTime = Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var all = Behaviours();
            foreach (MonoBehaviour mb in all)
                if (!mb.started && !mb.destroyed && mb.isActiveAndEnabled) { mb.started = true; Send(mb, "Start"); }
            foreach (MonoBehaviour mb in all)
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Send(mb, "Update");
            RunInvokes();
            Coroutine[] running;
            lock (coroutines) running = coroutines.ToArray();
            foreach (Coroutine co in running)
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) co.done = true;
                co.Step();
            }
            lock (coroutines) coroutines.RemoveAll(c => c.done);
            foreach (MonoBehaviour mb in all)
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled) Send(mb, "LateUpdate");
            Object[] due;
            lock (doomed) { due = doomed.ToArray(); doomed.Clear(); }
            foreach (Object o in due) DestroyNow(o);
        }

        // A pointer click as the event system sends it: to the IPointerClickHandlers of the object, or of its nearest parent that has one.
        // An object whose colliders are all disabled is not hit.
        public static bool Click(GameObject go)
        {
            // No raycast is made, so the object passed in counts as hit even when something lies
            // in front of it; Unity's event system sends the click to what the pointer's raycast
            // hits first, and only after a press and release on that object.
            if (go == null || !go.activeInHierarchy) return false;
            var colliders = go.GetComponents<Collider>();
            if (colliders.Length > 0 && !colliders.Any(c => c.enabled)) return false;
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                var handlers = t.gameObject.Components().Where(c => c is IPointerClickHandler && (!(c is Behaviour) || ((Behaviour)c).isActiveAndEnabled)).ToArray();
                if (handlers.Length == 0) continue;
                foreach (IPointerClickHandler h in handlers)
                {
                    // The event data carries no position, button or pressed object, all of which
                    // Unity's event system fills in before it calls OnPointerClick.
                    try { h.OnPointerClick(new PointerEventData(EventSystem.current)); }
                    catch (Exception e) { Debug.LogException(e); }
                }
                return true;
            }
            return false;
        }

        public static void Focus(bool hasFocus)
        {
            Application.isFocused = hasFocus;
            foreach (MonoBehaviour mb in Behaviours())
                if (mb.isActiveAndEnabled) Send(mb, "OnApplicationFocus", hasFocus);
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in AllObjects) list.AddRange(go.Components().OfType<MonoBehaviour>());
            return list;
        }

        internal static void Register(GameObject go) { lock (registry) registry.Add(go); }

        internal static void MakeAsset(GameObject prefab)
        {
            prefab.transform.Unlink();
            foreach (GameObject g in Subtree(prefab)) { g.isAsset = true; lock (registry) registry.Remove(g); }
        }

        static List<GameObject> Subtree(GameObject go)
        {
            var list = new List<GameObject> { go };
            for (int i = 0; i < list.Count; i++) list.AddRange(list[i].transform.Children().Select(t => t.gameObject));
            return list;
        }

        internal static void ActivationChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (!wasActive && now) Activate(go);
            else if (wasActive && !now) Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour mb in go.Components().OfType<MonoBehaviour>()) Awaken(mb);
            foreach (Transform child in go.transform.Children()) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (MonoBehaviour mb in go.Components().OfType<MonoBehaviour>())
            {
                StopCoroutines(mb);
                if (mb.enableSent) { mb.enableSent = false; Send(mb, "OnDisable"); }
            }
            foreach (Transform child in go.transform.Children()) Deactivate(child.gameObject);
        }

        // Awake once, then OnEnable when enabled, for a behaviour on an active object.
        internal static void Awaken(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.enabled && !mb.enableSent && !mb.destroyed && mb.gameObject.activeInHierarchy) { mb.enableSent = true; Send(mb, "OnEnable"); }
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.enabled) Awaken(mb);
            else if (mb.enableSent) { mb.enableSent = false; Send(mb, "OnDisable"); }
        }

        // Calls a message method (any access level, declared anywhere in the script's classes); an exception is logged, as Unity does.
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            MethodInfo m = FindMessage(mb.GetType(), message, args.Length);
            if (m == null) return;
            try
            {
                var routine = m.Invoke(mb, args) as IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static MethodInfo FindMessage(Type type, string name, int argc)
        {
            lock (messages)
            {
                Dictionary<string, MethodInfo> byName;
                if (!messages.TryGetValue(type, out byName)) messages[type] = byName = new Dictionary<string, MethodInfo>();
                MethodInfo m;
                string key = name + "/" + argc;
                if (byName.TryGetValue(key, out m)) return m;
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == argc && !mi.IsGenericMethod);
                return byName[key] = m;
            }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time)
        {
            lock (invokes) invokes.Add(new Invocation { target = target, method = method, due = Time.time + time });
        }
        internal static bool IsInvoking(MonoBehaviour target, string method)
        {
            lock (invokes) return invokes.Any(i => ReferenceEquals(i.target, target) && i.method == method);
        }

        static void RunInvokes()
        {
            Invocation[] due;
            lock (invokes)
            {
                invokes.RemoveAll(i => i.target.destroyed);
                due = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToArray();
                foreach (Invocation i in due) invokes.Remove(i);
            }
            foreach (Invocation i in due)
                if (!i.target.destroyed)
                {
                    if (FindMessage(i.target.GetType(), i.method, 0) == null) Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
                    else Send(i.target, i.method);
                }
        }

        internal static void AddCoroutine(Coroutine co) { lock (coroutines) coroutines.Add(co); }
        static void StopCoroutines(MonoBehaviour owner)
        {
            lock (coroutines)
                foreach (Coroutine co in coroutines)
                    if (ReferenceEquals(co.owner, owner)) co.done = true;
        }

        internal static void ScheduleDestroy(Object obj) { lock (doomed) doomed.Add(obj); }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            var go = obj as GameObject;
            if (go != null)
            {
                var tree = Subtree(go);
                if (go.activeInHierarchy) Deactivate(go);
                foreach (GameObject g in tree)
                    foreach (MonoBehaviour mb in g.Components().OfType<MonoBehaviour>())
                        if (mb.awoken) Send(mb, "OnDestroy");
                go.transform.Unlink();
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    foreach (Component c in g.Components()) c.destroyed = true;
                    lock (registry) registry.Remove(g);
                }
                return;
            }
            var comp = obj as Component;
            if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
            var b = comp as MonoBehaviour;
            if (b != null)
            {
                if (b.enableSent) { b.enableSent = false; Send(b, "OnDisable"); }
                if (b.awoken) Send(b, "OnDestroy");
            }
            if (comp != null && comp.gameObject != null) lock (comp.gameObject.components) comp.gameObject.components.Remove(comp);
            obj.destroyed = true;
        }
    }

    // Instantiate: a deep copy of the GameObject hierarchy with all components. Fields copy as Unity serializes them (public
    // fields of serializable types; the engine's own types: all their data), and references to objects inside the copied
    // hierarchy point to the copies.
    static class Cloner
    {
        internal static Object Clone(Object original)
        {
            var go = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
            if (go == null) return original.CloneValues();
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(go, map);
            foreach (var pair in map)
                if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
            clone.name = go.name + "(Clone)";
            Transform ct = clone.transform, ot = go.transform;
            if (ot.parent != null) { ct.localPosition = ot.position; ct.localRotation = ot.rotation; ct.localScale = ot.lossyScale; }
            if (clone.activeInHierarchy) EngineLoop.ActivationChanged(clone, false);
            return map[original];
        }

        static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(original.name) { tag = original.tag };
            clone.active = original.active;
            map[original] = clone;
            map[original.transform] = clone.transform;
            foreach (Component c in original.Components())
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in original.transform.Children())
                CloneTree(child.gameObject, map).transform.Link(clone.transform);
            return clone;
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Namespace != null && (t.Namespace.StartsWith("UnityEngine") || t.Namespace == "TMPro");
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    // Private fields marked with SerializeField are skipped for script classes
                    // here, though Unity's Instantiate copies them.
                    if (!engine && !(f.IsPublic && Serializable(f.FieldType))) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // In Unity a plain delegate field is not serialized, so the copy keeps whatever the
            // new instance starts with; here it is copied, and rebound to the cloned target when
            // that target is in the copied hierarchy.
            if (typeof(Delegate).IsAssignableFrom(t)) return true; // a callback wired in the inspector
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            return (t.IsValueType && t.Namespace == "UnityEngine") || t.IsSerializable;
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            Object mapped;
            if (v == null) return null;
            if (v is Object) return map.TryGetValue((Object)v, out mapped) ? mapped : v;
            var callback = v as Delegate;
            if (callback != null && callback.Target is Object && map.TryGetValue((Object)callback.Target, out mapped))
                return Delegate.CreateDelegate(callback.GetType(), mapped, callback.Method);
            var arr = v as Array;
            if (arr != null)
            {
                var copy = (Array)arr.Clone();
                if (!arr.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            Type t = v.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object o in (IList)v) list.Add(Remap(o, map));
                return list;
            }
            // A nested serializable class is copied shallowly, so its own reference fields stay
            // shared with the original and object references inside it still point at the
            // originals; Unity copies such classes in full and remaps those references to the
            // copies.
            if (!t.IsValueType && t != typeof(string) && t.IsSerializable && !(v is Delegate))
                return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
            return v;
        }
    }
}
