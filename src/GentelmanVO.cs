/*
 * Holds one gentleman's voice clips, one dictionary per atom kind, each keyed by clip name. Add
 * fills every dictionary by reflection, using each public field's name as the subfolder to search
 * under the given Resources folder, so a field's name must match its folder. Calls with several
 * folders merge into the same dictionaries.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// One gentleman's clips by atom ID, a dictionary per kind (named after its folder).
public class GentelmanVO
{
    public Dictionary<string, AudioClip> Objects = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> Subjects = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> PredicatesSingle = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> PredicatesPlural = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> VerbphrasesSingle = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> VerbphrasesSingleAlternative = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> VerbphrasesPlural = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> VerbphrasesPluralAlternative = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> Finishers = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> FinishersAlternative = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> Conjuctions = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> ConjuctionsAlternative = new Dictionary<string, AudioClip>();
    public Dictionary<string, AudioClip> Specials = new Dictionary<string, AudioClip>();

    // Adds the clips found in <folder>/<Kind>/ for each kind.
    public void Add(string folder)
    {
        // Every public field is taken as a clip dictionary, so a public field of any other type
        // would fail the cast below with an InvalidCastException.
        foreach (FieldInfo field in GetType().GetFields())
        {
            Dictionary<string, AudioClip> clips = (Dictionary<string, AudioClip>)field.GetValue(this);
            // For folder "F" and the field Finishers, the path searched is "F/Finishers".
            foreach (AudioClip clip in Resources.LoadAll<AudioClip>(folder + "/" + field.Name))
            {
                // The indexer overwrites rather than throws: a clip name found again, in this
                // folder or in a later Add call, replaces the earlier clip.
                clips[clip.name] = clip;
            }
        }
    }
}
