// Stand-in for the Unity engine's Transform and RectTransform: a parent, children and positions
// (world position = parent's position + local position; no rotation or scale in the sums).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentField; } }
        public Transform root { get { Transform t = this; while (t.parentField != null) t = t.parentField; return t; } }
        public int childCount { get { return children.Count; } }
        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

        public Vector3 position
        {
            get { return parentField == null ? localPosition : parentField.position + localPosition; }
            set { localPosition = parentField == null ? value : value - parentField.position; }
        }
        /// <summary>
        /// Gets and sets only the local rotation and ignores every parent, unlike Unity, where
        /// rotation is the world rotation built from all ancestors.
        /// </summary>
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            var wasActive = Engine.ActiveBehaviours(gameObject);
            Vector3 world = position;
            if (parentField != null) parentField.children.Remove(this);
            parentField = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays) position = world;
            Engine.OnActivationChanged(gameObject, wasActive);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get { return new Vector2(localPosition.x, localPosition.y); } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
        public Vector2 sizeDelta = new Vector2(100, 100);
    }
}
