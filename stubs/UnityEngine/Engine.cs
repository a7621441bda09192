// Stand-in for the Unity engine's player loop: the host-side entry that the example and the tests
// call to load a scene, run frames and hand on input. Lifecycle messages are called by reflection
// (the most derived class's method, as Unity does); `Reset` is an editor message and is not called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly HashSet<Behaviour> awoken = new HashSet<Behaviour>();
        private static readonly HashSet<Behaviour> started = new HashSet<Behaviour>();
        private static readonly List<(float at, Object obj)> toDestroy = new List<(float, Object)>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static int loading;
        private static string sceneToLoad;

        /// Builds a scene by name (set by the host); SceneManager.LoadScene calls it at the end of the frame.
        public static Action<string> SceneBuilder;
        public static string ActiveScene = "";
        public static bool QuitRequested;

        /// Clears every object, time and input: a fresh engine.
        public static void Reset()
        {
            foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            objects.Clear(); awoken.Clear(); started.Clear(); toDestroy.Clear();
            loading = 0; sceneToLoad = null; ActiveScene = ""; QuitRequested = false;
            Time.Reset(); Input.Reset(); Resources.Reset();
            UnityEngine.EventSystems.EventSystem.current = null;
        }

        /// Builds a scene's objects inside `build`; Awake runs for all of them afterwards, in creation order.
        public static void LoadScene(string name, Action build)
        {
            foreach (GameObject g in Live().Where(g => g.transform.parent == null && !g.dontDestroy).ToList()) DestroyNow(g);
            ActiveScene = name;
            loading++;
            try { build(); } finally { loading--; }
            foreach (GameObject g in Live().ToList()) Activate(g);
        }

        /// Takes an object (a prefab) out of the scene: it runs no messages until it is instantiated.
        public static T Prefab<T>(T obj) where T : Object
        {
            GameObject g = obj as GameObject ?? (obj as Component).gameObject;
            foreach (GameObject h in Hierarchy(g)) { h.isAsset = true; objects.Remove(h); }
            return obj;
        }

        /// Runs one frame of `deltaTime` seconds: Start, Update, coroutines, LateUpdate, destroys, scene loads.
        public static void Frame(float deltaTime = 1f / 60f)
        {
            Time.Advance(deltaTime);
            foreach (Behaviour b in Behaviours().Where(b => !started.Contains(b)).ToList())
                if (b.isActiveAndEnabled && started.Add(b)) Send(b, "Start");
            foreach (Behaviour b in Behaviours().ToList()) if (b.isActiveAndEnabled && started.Contains(b)) Send(b, "Update");
            foreach (MonoBehaviour m in Behaviours().OfType<MonoBehaviour>().ToList()) RunCoroutines(m);
            foreach (Behaviour b in Behaviours().ToList()) if (b.isActiveAndEnabled && started.Contains(b)) Send(b, "LateUpdate");
            foreach (var d in toDestroy.Where(d => d.at <= Time.time).ToList()) { toDestroy.Remove(d); DestroyNow(d.obj); }
            Input.EndFrame();
            if (sceneToLoad != null)
            {
                string s = sceneToLoad;
                sceneToLoad = null;
                if (SceneBuilder != null) SceneBuilder(s); else LoadScene(s, () => { });
            }
        }

        /// Runs frames for `seconds` of game time.
        public static void Run(float seconds, float deltaTime = 1f / 60f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Frame(deltaTime);
        }

        /// Quits as the player does: OnApplicationQuit, then every live object is destroyed.
        public static void Quit()
        {
            foreach (Behaviour b in Behaviours().ToList()) Send(b, "OnApplicationQuit");
            foreach (GameObject g in Live().Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
        }

        internal static void RequestScene(string name) { sceneToLoad = name; }

        public static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }
        private static IEnumerable<Behaviour> Behaviours() { return Live().SelectMany(g => g.components.OfType<Behaviour>()).Where(b => !b.destroyed); }
        internal static IEnumerable<GameObject> Hierarchy(GameObject g)
        {
            yield return g;
            foreach (Transform c in g.transform.children.ToList()) foreach (GameObject h in Hierarchy(c.gameObject)) yield return h;
        }

        internal static void Register(GameObject g) { objects.Add(g); }

        internal static void OnAdded(Component c)
        {
            if (loading == 0 && !c.gameObject.isAsset && c is Behaviour b && c.gameObject.activeInHierarchy) Wake(b);
        }

        internal static List<Behaviour> ActiveBehaviours(GameObject g)
        {
            return Hierarchy(g).SelectMany(h => h.components.OfType<Behaviour>()).Where(b => b.isActiveAndEnabled).ToList();
        }

        internal static void OnActivationChanged(GameObject g, List<Behaviour> wasActive)
        {
            if (g.isAsset || loading > 0) return;
            foreach (Behaviour b in wasActive) if (!b.isActiveAndEnabled) { Send(b, "OnDisable"); StopCoroutines(b); }
            Activate(g);
        }

        private static void Activate(GameObject g)
        {
            if (g.isAsset || g.destroyed) return;
            foreach (GameObject h in Hierarchy(g).ToList())
                foreach (Behaviour b in h.components.OfType<Behaviour>().ToList())
                    if (h.activeInHierarchy) Wake(b);
        }

        private static void Wake(Behaviour b)
        {
            // Awake and OnEnable are sent together only on a behaviour's first activation, so
            // deactivating and reactivating its object sends no second OnEnable here, unlike
            // Unity, which calls OnEnable each time a behaviour becomes enabled and active.
            if (!awoken.Contains(b)) { awoken.Add(b); Send(b, "Awake"); if (b.isActiveAndEnabled) Send(b, "OnEnable"); }
        }

        private static void StopCoroutines(Behaviour b) { if (b is MonoBehaviour m) m.coroutines.Clear(); }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == 0);
                if (found != null) break;
            }
            return methods[(type, name)] = found;
        }

        /// Calls a message (Awake, Update, ...) on a component if its class has one.
        public static void Send(Object target, string message)
        {
            MethodInfo m = FindMethod(target.GetType(), message);
            if (m == null) return;
            try
            {
                object r = m.Invoke(target, null);
                if (r is IEnumerator e && target is MonoBehaviour mb && message == "Start") mb.StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
        }

        internal static void Destroy(Object obj, float t) { toDestroy.Add((Time.time + t, obj)); }
        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject g)
            {
                foreach (GameObject h in Hierarchy(g).Reverse().ToList())
                {
                    foreach (Behaviour b in h.components.OfType<Behaviour>().ToList())
                    {
                        if (b.isActiveAndEnabled) Send(b, "OnDisable");
                        if (awoken.Contains(b)) Send(b, "OnDestroy");
                        b.destroyed = true;
                        StopCoroutines(b);
                    }
                    h.destroyed = true;
                    objects.Remove(h);
                }
                if (g.transform.parentField != null) g.transform.parentField.children.Remove(g.transform);
            }
            else if (obj is Component c)
            {
                // Destroying a single enabled behaviour sends OnDestroy but no OnDisable here,
                // unlike Unity, which calls OnDisable first.
                if (c is Behaviour b && awoken.Contains(b)) Send(b, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine();
            c.stack.Push(routine);
            owner.coroutines.Add(c);
            Step(c);
            return c;
        }

        private static void RunCoroutines(MonoBehaviour m)
        {
            foreach (Coroutine c in m.coroutines.ToList())
            {
                if (!m || !m.gameObject.activeInHierarchy) return;
                if (!c.done && !Waiting(c)) Step(c);
            }
            m.coroutines.RemoveAll(c => c.done);
        }

        private static bool Waiting(Coroutine c)
        {
            switch (c.waiting)
            {
                case WaitForSeconds _: return Time.time < c.waitUntil;
                case Coroutine inner: return !inner.done;
                // Any other yielded value ends the wait, so the routine resumes in the next
                // frame's coroutine pass; Unity instead holds a WaitUntil or WaitWhile until its
                // condition changes and resumes after WaitForEndOfFrame later in the same frame.
                default: return false;
            }
        }

        private static void Step(Coroutine c)
        {
            c.waiting = null;
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); c.done = true; return; }
                if (!more) { c.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.waiting = y;
                if (y is WaitForSeconds w) c.waitUntil = Time.time + w.seconds;
                return;
            }
            c.done = true;
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            loading++;
            GameObject copy;
            try
            {
                copy = CopyTree(source, map);
                foreach (var pair in map.ToList()) if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
                // Only a copy of a prefab gets "(Clone)" added to its name here, and a copy of a
                // scene object keeps the same name, unlike Unity, which adds it to every
                // instantiated copy.
                if (source.isAsset) copy.name = source.name + "(Clone)";
                copy.transform.SetParent(parent, false);
            }
            finally { loading--; }
            Activate(copy);
            return (Object)map[original];
        }

        private static GameObject CopyTree(GameObject g, Dictionary<object, object> map)
        {
            var copy = new GameObject(g.name) { tag = g.tag };
            copy.activeSelfField = g.activeSelfField;
            map[g] = copy;
            map[g.transform] = copy.transform;
            foreach (Component c in g.components.Skip(1))
            {
                Component cc = copy.AddComponent(c.GetType());
                map[c] = cc;
            }
            foreach (Transform child in g.transform.children)
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.parentField = copy.transform;
                copy.transform.children.Add(cc.transform);
            }
            return copy;
        }

        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsInitOnly || (f.IsPrivate && !f.IsDefined(typeof(SerializeField)) && !f.DeclaringType.Assembly.Equals(typeof(Engine).Assembly))) continue;
                    if (f.FieldType == typeof(List<Coroutine>) || typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType) && f.GetValue(to) != null) continue;
                    if (t == typeof(Transform) && (f.Name == "parentField")) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<object, object> map)
        {
            if (value == null) return null;
            if (map.TryGetValue(value, out object mapped)) return mapped;
            if (value is Array a)
            {
                Array copy = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) copy.SetValue(Remap(a.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object o in list) copy.Add(Remap(o, map));
                return copy;
            }
            // Any other reference, such as an instance of a plain serializable class, is shared
            // between the original and the copy, unlike Unity's Instantiate, which copies
            // serialized class fields by value.
            return value;
        }

        // ---- host input ----
        /// Clicks the active button that shows `target` as its text, or whose object path is `target`.
        public static bool Click(string target)
        {
            foreach (GameObject g in Live())
            {
                if (!g.activeInHierarchy) continue;
                var handler = g.GetComponent<EventSystems.IPointerClickHandler>();
                if (handler == null) continue;
                var text = g.GetComponentInChildren<UI.Text>();
                if (Path(g) == target || Path(g).TrimStart('/') == target || (text && text.text != null && text.text.Trim() == target.Trim()))
                {
                    var data = new EventSystems.PointerEventData(EventSystems.EventSystem.current);
                    foreach (var h in g.GetComponents<EventSystems.IPointerEnterHandler>()) h.OnPointerEnter(data);
                    foreach (var h in g.GetComponents<EventSystems.IPointerClickHandler>()) h.OnPointerClick(data);
                    return true;
                }
            }
            return false;
        }

        public static string Path(GameObject g)
        {
            string p = "/" + g.name;
            for (Transform t = g.transform.parent; t != null; t = t.parent) p = "/" + t.name + p;
            return p;
        }
    }
}
