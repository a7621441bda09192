using System.Collections.Generic;
using T = Atom.AtomType;

// One player's insult as it is built: its atoms, its text and where its grammar stands.
// Shape: subject OBJECT ("and" OBJECT joins another subject), then VERBPHRASE or PREDICATE + OBJECT;
// then FINISHER (ends it), CONTINUATION, or CONNECTOR and a new clause or another PREDICATE/VERBPHRASE.
public class GameSentence
{
    public enum Part { SUBJECT, AFTER_SUBJECT, PREDICATE_OBJECT, COMPLETE, CONTINUED, AFTER_CONNECTOR, FINISHED }

    public List<Atom> Atoms = new List<Atom>();
    public string String = string.Empty;
    public Part Position = Part.SUBJECT;
    // The subject is plural: a plural noun ("you") or two subjects joined by "and".
    public bool Plural;
    private bool JoiningSubjects;

    public bool IsFinished { get { return Position == Part.FINISHED; } }

    public T[] GetNextTypes()
    {
        switch (Position)
        {
            case Part.SUBJECT:
            case Part.PREDICATE_OBJECT: return new[] { T.OBJECT };
            case Part.AFTER_SUBJECT: return new[] { T.VERBPHRASE, T.PREDICATE, T.CONNECTOR };
            case Part.COMPLETE: return new[] { T.FINISHER, T.CONTINUATION, T.CONNECTOR };
            case Part.CONTINUED: return new[] { T.FINISHER, T.CONNECTOR };
            case Part.AFTER_CONNECTOR: return new[] { T.OBJECT, T.PREDICATE, T.VERBPHRASE };
        }
        return new T[0];
    }

    // Adds an atom the grammar allows here; returns the text it adds.
    public string Add(Atom atom, bool pluralAgreement, bool femaleOpponent)
    {
        string text = atom.Text;
        switch (atom.GetAtomType())
        {
            case T.OBJECT:
                if (text.Length == 0) text = atom.TextPlural;
                if (Position == Part.PREDICATE_OBJECT)
                {
                    Position = Part.COMPLETE;
                    break;
                }
                Plural = pluralAgreement && (JoiningSubjects || atom.Text.Length == 0);
                Position = Part.AFTER_SUBJECT;
                break;
            case T.PREDICATE:
            case T.VERBPHRASE:
                if (Plural && atom.HasPlural) text = atom.TextPlural;
                Position = atom.IsPredicate() ? Part.PREDICATE_OBJECT : Part.COMPLETE;
                break;
            case T.CONNECTOR:
                JoiningSubjects = Position == Part.AFTER_SUBJECT;
                Position = JoiningSubjects ? Part.SUBJECT : Part.AFTER_CONNECTOR;
                break;
            case T.FINISHER:
                if (femaleOpponent && atom.HasAlternative()) text = atom.FinisherAlternative;
                Position = Part.FINISHED;
                break;
            case T.CONTINUATION:
                Position = Part.CONTINUED;
                break;
        }
        Atoms.Add(atom);
        String = String.Length == 0 ? text : String + " " + text;
        return text;
    }
}
