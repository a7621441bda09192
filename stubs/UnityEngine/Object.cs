// Stand-in for the Unity engine (UnityEngine.Object, GameObject, Component): plain objects that
// the host in example/ builds into scenes; no renderer, no editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool destroyed;
        internal bool dontDestroy;

        public virtual string name { get { return _name; } set { _name = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : (o == null && !this); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj, float t = 0f) { if (obj) Engine.Destroy(obj, t); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            // Marks the root of the object's tree, so a call on a child keeps the whole tree
            // alive; Unity only honours DontDestroyOnLoad on root objects and just logs a warning
            // for a child.
            if (go) go.transform.root.gameObject.dontDestroy = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Engine.Clone(original, null);
            Transform t = copy is GameObject g ? g.transform : (copy as Component)?.transform;
            if (t) { t.position = position; t.rotation = rotation; }
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c));
            var list = found.ToList();
            Array result = Array.CreateInstance(type, list.Count);
            for (int i = 0; i < list.Count; i++) result.SetValue(list[i], i);
            return (Object[])result;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool isAsset;
        /// <summary>
        /// This stub accepts any string as a tag, while Unity throws when a tag that the project
        /// does not define is set.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            // Each object gets a RectTransform as components[0], even outside a canvas, where
            // Unity gives a plain Transform unless a UI component needs one; transform reads that
            // first slot.
            components.Add(new RectTransform { gameObject = this });
            Engine.Register(this);
            foreach (Type t in types) AddComponent(t);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfField; } }
        public bool activeInHierarchy { get { return !destroyed && activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            var wasActive = Engine.ActiveBehaviours(this);
            activeSelfField = value;
            Engine.OnActivationChanged(this, wasActive);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return transform;
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.OnAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
        public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return Engine.Hierarchy(this).Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        }

        // Finds an active object by name, or by path "A/B" ("/A/B" starts at a root).
        public static GameObject Find(string path)
        {
            bool rooted = path.StartsWith("/");
            string[] parts = path.Trim('/').Split('/');
            foreach (GameObject g in Engine.Live())
            {
                if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
                Transform t = g.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--) { t = t.parent; ok = t != null && t.name == parts[i]; }
                if (ok && (!rooted || t.parent == null)) return g;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                bool was = isActiveAndEnabled;
                _enabled = value;
                if (was != isActiveAndEnabled) Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }
        public bool isActiveAndEnabled { get { return _enabled && gameObject.activeInHierarchy && !destroyed; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Engine.FindMethod(GetType(), methodName).Invoke(this, null)); }
        public void StopAllCoroutines() { foreach (var c in coroutines) c.done = true; }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal object waiting;
        internal float waitUntil;
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return predicate(); } }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }
}
