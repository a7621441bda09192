/*
 * Keeps clip tables for each voice ID, filled by passing resource folder paths to GentelmanVO.Add,
 * and looks up a clip by kind of line and atom ID. Load starts a voice from its own folder.
 * LoadScene adds a scene's folder, creating the voice if needed. Each getter only picks which
 * table of the voice to search.
 */
using System.Collections.Generic;
using UnityEngine;

// The gentlemen's voice-over: clips from Resources/VO/<voId>/[<scene>/]<Kind>/<ATOM_ID>.wav.
public class VOManager
{
    private static VOManager _Instance;
    public static VOManager Instance { get { return _Instance ?? (_Instance = new VOManager()); } }

    public Dictionary<string, GentelmanVO> VO4Gentelmen = new Dictionary<string, GentelmanVO>();

    public void Load(string voId)
    {
        // This replaces whatever the voice already held, so a scene's clips added earlier are
        // dropped; Load must come before LoadScene.
        VO4Gentelmen[voId] = new GentelmanVO();
        VO4Gentelmen[voId].Add("VO/" + voId);
    }

    public void LoadScene(string voId, string sceneName)
    {
        if (!VO4Gentelmen.ContainsKey(voId))
        {
            VO4Gentelmen[voId] = new GentelmanVO();
        }
        VO4Gentelmen[voId].Add("VO/" + voId + "/" + sceneName);
    }

    public AudioClip GetObjectClip(string voId, string atomId, bool subject)
    {
        return Get(voId, atomId, vo => subject ? vo.Subjects : vo.Objects);
    }

    public AudioClip GetPredicateClip(string voId, string atomId, bool plural)
    {
        return Get(voId, atomId, vo => plural ? vo.PredicatesPlural : vo.PredicatesSingle);
    }

    public AudioClip GetVerbphraseClip(string voId, string atomId, bool plural, bool alternative)
    {
        return Get(voId, atomId, vo => plural ? (alternative ? vo.VerbphrasesPluralAlternative : vo.VerbphrasesPlural)
            : (alternative ? vo.VerbphrasesSingleAlternative : vo.VerbphrasesSingle));
    }

    public AudioClip GetFinisherClip(string voId, string atomId, bool alternative)
    {
        return Get(voId, atomId, vo => alternative ? vo.FinishersAlternative : vo.Finishers);
    }

    public AudioClip GetConnectorClip(string voId, string atomId, bool alternative)
    {
        return Get(voId, atomId, vo => alternative ? vo.ConjuctionsAlternative : vo.Conjuctions);
    }

    public AudioClip GetSpecialClip(string voId, string atomId)
    {
        return Get(voId, atomId, vo => vo.Specials);
    }

    /// <summary>
    /// An unknown voice ID, or an atom ID missing from the chosen table, gives null rather than an
    /// exception.
    /// </summary>
    private AudioClip Get(string voId, string atomId, System.Func<GentelmanVO, Dictionary<string, AudioClip>> kind)
    {
        GentelmanVO vo;
        AudioClip clip;
        return VO4Gentelmen.TryGetValue(voId, out vo) && kind(vo).TryGetValue(atomId, out clip) ? clip : null;
    }
}
