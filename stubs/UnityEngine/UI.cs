// Stand-in for Unity's UI (UnityEngine.UI), its events (UnityEngine.Events) and event system
// (UnityEngine.EventSystems): what a player sees is the Text, Image and selection state, which
// the host and the tests read back. Clicks come from the host (Engine.Click).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (UnityAction c in calls.ToList()) c(); }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { public BaseEventData(EventSystem es) { } }
    public class PointerEventData : BaseEventData { public PointerEventData(EventSystem es) : base(es) { } }
    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

    public class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current;
        private GameObject selected;
        public GameObject currentSelectedGameObject { get { return selected ? selected : null; } }

        protected void OnEnable() { current = this; }

        public void SetSelectedGameObject(GameObject go)
        {
            if (selected == go) return;
            var data = new BaseEventData(this);
            // Handlers are called on every matching component of the object, even disabled ones,
            // whereas Unity's ExecuteEvents skips behaviours that are not active and enabled.
            if (selected) foreach (var h in selected.GetComponents<IDeselectHandler>()) h.OnDeselect(data);
            selected = go;
            if (go) foreach (var h in go.GetComponents<ISelectHandler>()) h.OnSelect(data);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }
        public Mode mode;
        public Selectable selectOnUp, selectOnDown, selectOnLeft, selectOnRight;
        public static Navigation defaultNavigation { get { return new Navigation { mode = Mode.Automatic }; } }
    }

    public class Selectable : UIBehaviour, IPointerEnterHandler, ISelectHandler, IDeselectHandler
    {
        public Navigation navigation = Navigation.defaultNavigation;
        public bool interactable = true;

        /// Every enabled Selectable on an active object, in creation order.
        public static List<Selectable> allSelectables
        {
            get { return Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Selectable>()).Where(s => s.isActiveAndEnabled).ToList(); }
        }

        public virtual void Select() { if (EventSystem.current) EventSystem.current.SetSelectedGameObject(gameObject); }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }

        public Selectable FindSelectableOnLeft() { return Find(navigation.selectOnLeft, new Vector3(-1, 0), navigation.mode != Navigation.Mode.Vertical); }
        public Selectable FindSelectableOnRight() { return Find(navigation.selectOnRight, new Vector3(1, 0), navigation.mode != Navigation.Mode.Vertical); }
        public Selectable FindSelectableOnUp() { return Find(navigation.selectOnUp, new Vector3(0, 1), navigation.mode != Navigation.Mode.Horizontal); }
        public Selectable FindSelectableOnDown() { return Find(navigation.selectOnDown, new Vector3(0, -1), navigation.mode != Navigation.Mode.Horizontal); }

        // Explicit: the set neighbour. Automatic: the nearest interactable selectable that lies in that direction.
        private Selectable Find(Selectable explicitTarget, Vector3 dir, bool axisAllowed)
        {
            if (navigation.mode == Navigation.Mode.Explicit) return explicitTarget;
            if (navigation.mode == Navigation.Mode.None || !axisAllowed) return null;
            // Distances are measured from pivot to pivot, whereas Unity starts from the edge of
            // this object's rect that faces the direction.
            Vector3 from = transform.position;
            Selectable best = null;
            float bestScore = float.NegativeInfinity;
            foreach (Selectable s in allSelectables)
            {
                if (s == this || !s.interactable || s.navigation.mode == Navigation.Mode.None) continue;
                Vector3 v = s.transform.position - from;
                float along = v.x * dir.x + v.y * dir.y;
                if (along <= 0) continue;
                float score = along / (v.x * v.x + v.y * v.y);
                if (score > bestScore) { bestScore = score; best = s; }
            }
            return best;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : Events.UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        /// <summary>
        /// The event data is ignored, so any pointer button clicks, while Unity's Button reacts
        /// only to the left button.
        /// </summary>
        public virtual void OnPointerClick(PointerEventData eventData) { if (isActiveAndEnabled && interactable) onClick.Invoke(); }
    }

    public class Slider : Selectable
    {
        public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
        public Direction direction;
        public float minValue = 0f, maxValue = 1f;
        private float v;
        public float value
        {
            get { return v; }
            // The value is only clamped, while Unity's setter also rounds when wholeNumbers is set
            // and fires onValueChanged, neither of which exists here.
            set { v = Mathf.Clamp(value, minValue, maxValue); }
        }
    }

    public class InputField : Selectable
    {
        public string text = "";
        /// <summary>
        /// This is a settable field here, while in Unity isFocused is a read-only property.
        /// </summary>
        public bool isFocused;
    }

    public class LayoutGroup : UIBehaviour { }
    public class VerticalLayoutGroup : LayoutGroup
    {
        public float spacing;

        // Stacks the active children downward from the group's origin, each by its height and the spacing.
        protected void LateUpdate()
        {
            float y = 0;
            foreach (Transform c in transform)
            {
                if (!c.gameObject.activeSelf) continue;
                c.localPosition = new Vector3(0, y, c.localPosition.z);
                y -= ((RectTransform)c).sizeDelta.y + spacing;
            }
        }
    }
}
