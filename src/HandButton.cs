using UnityEngine.UI;

// A button holding an atom (a gentleman's hand): shows its text; without an atom it is hidden.
public class HandButton : Button
{
    public Atom Atom;

    public void SetAtom(Atom atom)
    {
        Atom = atom;
        gameObject.SetActive(atom);
        GetComponentInChildren<Text>(true).text = atom ? (atom.Text.Length > 0 ? atom.Text : atom.TextPlural) : "";
    }
}
