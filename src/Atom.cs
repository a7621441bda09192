/*
 * Create turns one AtomsList row into a ScriptableObject by copying its fields and deriving the
 * plural flags. The type is parsed by name from the row's type string and is readable only through
 * GetAtomType and the Is methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// One sentence fragment of an insult, made from a row of AtomsList.
public class Atom : ScriptableObject
{
    public enum AtomType { OBJECT, PREDICATE, VERBPHRASE, CONNECTOR, FINISHER, CONTINUATION, FAIL }

    public string ID;
    public string Text;
    public string TextPlural;
    public string FinisherAlternative;
    public bool HasPlural;
    public bool PluralIsSameAsSingle;
    public string GentelmanRestricted;
    public List<string> Vulnerabilities;
    public int Points;
    public int Weight;
    private AtomType Type;

    public static Atom Create(string id, Google2u.AtomsListRow row)
    {
        Atom atom = CreateInstance<Atom>();
        // ID and the asset name are both set to the row id.
        atom.name = atom.ID = id;
        atom.Text = row._Text;
        atom.TextPlural = row._TextPlural;
        // FinisherAlternative is read from the row's _FemaleAlternative column; HasAlternative
        // reports whether it is non-empty.
        atom.FinisherAlternative = row._FemaleAlternative;
        // An atom has a plural when the plural text is non-empty. PluralIsSameAsSingle compares
        // the two texts.
        atom.HasPlural = row._TextPlural.Length > 0;
        atom.PluralIsSameAsSingle = row._Text == row._TextPlural;
        atom.GentelmanRestricted = row._Gentelman;
        atom.Vulnerabilities = row._Vulnerability;
        atom.Points = row._Points;
        atom.Weight = row._Weight;
        // Enum.Parse is case-sensitive and throws for a type name that AtomType does not declare.
        atom.Type = (AtomType)Enum.Parse(typeof(AtomType), row._Type);
        return atom;
    }

    public AtomType GetAtomType() { return Type; }
    public bool IsObject() { return Type == AtomType.OBJECT; }
    public bool IsPredicate() { return Type == AtomType.PREDICATE; }
    public bool IsVerbphrase() { return Type == AtomType.VERBPHRASE; }
    public bool IsConnector() { return Type == AtomType.CONNECTOR; }
    public bool IsFinisher() { return Type == AtomType.FINISHER; }
    public bool IsFail() { return Type == AtomType.FAIL; }
    public bool IsGentelmanRestricted() { return GentelmanRestricted.Length > 0; }
    public bool HasAlternative() { return FinisherAlternative.Length > 0; }
}
