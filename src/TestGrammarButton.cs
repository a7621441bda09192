using UnityEngine;
using UnityEngine.UI;

// An atom's button on the grammar test screen: shows the atom, a click hands it to the screen.
public class TestGrammarButton : MonoBehaviour
{
    public Atom Atom;

    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(() => TestGrammarController.TestInstance.OnAtomClicked(Atom));
    }

    public void SetAtom(Atom atom)
    {
        Atom = atom;
        name = atom.ID;
        GetComponentInChildren<Text>().text = atom.Text.Length > 0 ? atom.Text : atom.TextPlural;
    }
}
