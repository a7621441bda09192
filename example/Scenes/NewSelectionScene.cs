using Google2u;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    // The gentleman selection screen: the wheel with one element and button (his name) for each gentleman
    // of GentelmenList that is not hidden, the first in front; the info panel the wheel slides; the frame
    // around the one in front with its arrows (pressed by the mouse or a pad's Next and Previous, so kept out
    // of the stick's navigation); a bottom button, the event system and the selection controller.
    [Scene("newselection")]
    public static class NewSelectionScene
    {
        public static void Build()
        {
            Add<NewSelectionController>(null, "NewSelectionController", 0, 0);
            Transform ui = Add<Canvas>(null, "Canvas", 0, 0).transform;
            SelectionWheeler wheel = Add<SelectionWheeler>(ui, "Wheel", 0, 0);
            GentelmenList list = GentelmenList.Instance;
            string[] ids = System.Array.FindAll(list.rowNames, id => !list.GetRow(id)._Hidden);
            wheel.Elements = new SelectionElement[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                SelectionElement element = wheel.Elements[i] = Add<SelectionElement>(wheel.transform, ids[i], 0, 0);
                element.Index = i;
                element.SelectionButton = Add<SelectionButton>(element.transform, "Button", 0, 0);
                element.SelectionButton.Parent = element.gameObject;
                Add<Text>(element.SelectionButton.transform, "Text", 0, 0).text = list.GetRow(ids[i])._Name;
            }
            wheel.Info = Add<RectTransform>(ui, "Info", 0, wheel.InfoHiddenY);

            SelectionFrame frame = Add<SelectionFrame>(ui, "Frame", 0, 0);
            frame.LeftButton = Add<Button>(frame.transform, "Left", -150, 0);
            frame.RightButton = Add<Button>(frame.transform, "Right", 150, 0);
            frame.LeftButton.navigation = frame.RightButton.navigation = new Navigation { mode = Navigation.Mode.None };
            Add<SelectionBottomButton>(ui, "BottomButton", 0, -300);
            Add<EventSystem>(null, "EventSystem", 0, 0);
        }

        private static T Add<T>(Transform parent, string name, float x, float y) where T : Component
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent);
            go.transform.localPosition = new Vector3(x, y);
            return go.AddComponent<T>();
        }
    }
}
