/*
 * Builds the grammar test screen around TestGrammarController: an atom button template made into a
 * prefab, five VerticalLayoutGroup columns, three texts and three buttons whose clicks call the
 * controller's methods. Objects are made with new GameObject and positioned before they are
 * parented.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    // The grammar test screen: a column of atom buttons per type, the sentence, messages and points,
    // and the "Calculate points", "Reset" and "Test VO" buttons above the columns.
    [Scene("testgrammar")]
    public static class TestGrammarScene
    {
        public static void Build()
        {
            Transform canvas = new GameObject("Canvas", typeof(Canvas)).transform;
            TestGrammarController controller = new GameObject("TestGrammarController").AddComponent<TestGrammarController>();
            // The template has no parent, so AddButton places it at y 0. It becomes a
            // TestGrammarButton prefab for the controller.
            Button atomButton = AddButton(null, "AtomButton", "");
            controller.TestGrammarButtonPrefab = Engine.Prefab(atomButton.gameObject.AddComponent<TestGrammarButton>());

            controller.objects = AddColumn(canvas, "Objects");
            controller.predicates = AddColumn(canvas, "Predicates");
            controller.verbphrases = AddColumn(canvas, "Verbphrases");
            controller.finishers = AddColumn(canvas, "Finishers");
            controller.connectors = AddColumn(canvas, "Connectors");
            controller.Sentence = AddText(canvas, "Sentence", "Build a sentence");
            controller.Messages = AddText(canvas, "Messages", "Messages");
            controller.Points = AddText(canvas, "Points", "Points");
            AddButton(canvas, "CalculatePoints", "Calculate points", 200).onClick.AddListener(controller.CalculatePoints);
            AddButton(canvas, "Reset", "Reset", 400).onClick.AddListener(controller.Reset);
            AddButton(canvas, "TestVO", "Test VO", 600).onClick.AddListener(controller.OnTestVO);
            new GameObject("EventSystem", typeof(EventSystem));
        }

        private static VerticalLayoutGroup AddColumn(Transform parent, string name)
        {
            GameObject column = new GameObject(name, typeof(VerticalLayoutGroup));
            // Set while the column has no parent, so this is a world position that SetParent
            // keeps. It counts the canvas's children, which are only earlier columns, giving x
            // 200, 400, 600, 800 and 1000.
            column.transform.localPosition = new Vector3(200 * (parent.childCount + 1), 0);
            column.transform.SetParent(parent);
            return column.GetComponent<VerticalLayoutGroup>();
        }

        private static Text AddText(Transform parent, string name, string text)
        {
            Text label = new GameObject(name).AddComponent<Text>();
            label.transform.SetParent(parent);
            label.text = text;
            return label;
        }

        private static Button AddButton(Transform parent, string name, string text, float x = 0)
        {
            Button button = new GameObject(name).AddComponent<Button>();
            // Buttons with a parent sit at y 150, above the columns. Their x values of 200, 400
            // and 600 line up with the first three columns.
            button.transform.localPosition = new Vector3(x, parent ? 150 : 0);
            button.transform.SetParent(parent);
            AddText(button.transform, "Text", text);
            return button;
        }
    }
}
