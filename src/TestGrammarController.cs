/*
 * Builds a Unity test scene for the sentence grammar and runs a voice-over audit over it. Start
 * sets up the atom manager singleton, prepares a game for player 0, and spawns one
 * TestGrammarButton per atom into a layout column chosen by atom type. It then starts
 * OnTestVOCoroutine. A chosen atom goes through OnAtomClicked, which asks AtomManager whether that
 * atom may come next and updates the Sentence and Messages texts. The audit walks each listed
 * person that has a voice-over ID and is not filtered out, fetches every atom's clips from
 * VOManager, and logs missing, shared or sample-identical clips, plus dictionary keys with no
 * matching atom row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Derives from GameBaseController so it can be assigned to the base Instance. The game-flow
/// callbacks below are left as no-ops, and atom state is driven directly through AtomManager for
/// player 0.
/// </summary>
public class TestGrammarController : GameBaseController
{
    /// <summary>
    /// Instantiated once per atom in Start; each copy gets its atom through SetAtom and is kept in
    /// ButtonsList.
    /// </summary>
    public TestGrammarButton TestGrammarButtonPrefab;

    /// <summary>
    /// Columns that receive buttons by atom type in Start; FAIL atoms and any other type get no
    /// column.
    /// </summary>
    public VerticalLayoutGroup objects;
    public VerticalLayoutGroup predicates;
    public VerticalLayoutGroup verbphrases;
    public VerticalLayoutGroup finishers;
    public VerticalLayoutGroup connectors;

    public List<Atom> ChosenAtoms = new List<Atom>();

    /// <summary>
    /// Every button created in Start, including ones for FAIL atoms that were never parented. The
    /// VO audits iterate this list and skip entries whose Unity object is gone or whose atom is
    /// missing.
    /// </summary>
    private List<TestGrammarButton> ButtonsList = new List<TestGrammarButton>();

    /// <summary>
    /// Sentence shows player 0's current sentence, Messages the result of the last chosen atom, and
    /// Points the last computed score; Reset puts back their placeholder strings.
    /// </summary>
    public Text Sentence;
    public Text Messages;
    public Text Points;
    
    /// <summary>
    /// Static reference typed as the test controller, set in Awake together with the base Instance.
    /// </summary>
    public static TestGrammarController TestInstance = null;
    
    private void Awake()
    {
        // Both references are assigned in Awake, which Unity runs before this component's Start.
        Instance = this;
        TestInstance = this;
        
        // Two player slots are allocated but left null; this scene only ever passes player index 0
        // to AtomManager.
        Players = new PersonController[2];
    }

    private void Start() {
        // The order here is singleton creation, PrepareGame, then OnTurnBegin(0); the atom
        // dictionary is enumerated only after all three.
        NGAtomManager.CreateSingleton();
        AtomManager.Instance.PrepareGame();
        AtomManager.Instance.OnTurnBegin(0);

        foreach (Atom atom in AtomManager.Instance.Atoms.Values) {
            // Instantiate with no parent puts the button at the scene root until the switch below
            // reparents it.
            TestGrammarButton button = Instantiate(TestGrammarButtonPrefab);
            button.SetAtom(atom);

           // Added before the type switch, so FAIL atoms and unknown types, which are not placed
           // in any column, still take part in the VO audit.
           ButtonsList.Add(button);

            // RectTransform.SetParent keeps the world position by default; the VerticalLayoutGroup
            // on each column then arranges its children.
            switch (atom.GetAtomType()) {
                case Atom.AtomType.OBJECT:
                    button.GetComponent<RectTransform>().SetParent(objects.GetComponent<RectTransform>());
                    break;
                case Atom.AtomType.VERBPHRASE:
                    button.GetComponent<RectTransform>().SetParent(verbphrases.GetComponent<RectTransform>());
                    break;
                case Atom.AtomType.CONNECTOR:
                    button.GetComponent<RectTransform>().SetParent(connectors.GetComponent<RectTransform>());
                    break;
                case Atom.AtomType.FINISHER:
                    button.GetComponent<RectTransform>().SetParent(finishers.GetComponent<RectTransform>());
                    break;
                case Atom.AtomType.PREDICATE:
                    button.GetComponent<RectTransform>().SetParent(predicates.GetComponent<RectTransform>());
                    break;
                // FAIL atoms get no column and stay at the root, but they are still checked for a
                // special clip by the VO audit.
                case Atom.AtomType.FAIL:
                    break;
                default:
                    break;
            }
        }
        // The audit can start as soon as the buttons exist, because it reads atoms from
        // ButtonsList rather than from AtomManager.
        StartCoroutine(OnTestVOCoroutine());
    }

    /// <summary>
    /// Logs one error line immediately and appends it to the caller's summary. The ref parameter
    /// carries the appended text back, since strings are immutable and += builds a new string.
    /// </summary>
    void LogVOError(ref string summaryString, string errorString)
    {
        Debug.LogError(errorString);
        summaryString += "\n" + errorString;
    }

    /// <summary>
    /// Single-pass audit that never yields. It compares clips by object identity only and checks
    /// whether each alternative or plural clip agrees with the atom's texts. All people share one
    /// summary, which is logged once at the end.
    /// </summary>
    public void OnTestVO()
    {
        Debug.LogError("OnTestVO");
        // Starts at -1 and is incremented before the skip test, so it equals the row's position in
        // Rows even when earlier rows were skipped; that position indexes rowNames below.
        int genIndex = -1;
        string SummaryString = "Summary:";
        foreach (Google2u.GentelmenListRow row in Google2u.GentelmenList.Instance.Rows)
        {
            genIndex++;
            // Rows without a voice-over ID are skipped, as are rows that are both hidden and
            // locked. The coroutine version skips hidden locked rows only when they also have no
            // unlock values.
            if (row._VO_ID.Length <= 0 || (row._Hidden && row._Locked))
            {
                continue;
            }
            string VoiceOverID = row._VO_ID;
            VOManager.Instance.Load(VoiceOverID);
            // PersonString tags every error line, so errors from different people in the shared
            // summary can be told apart.
            string PersonString = VoiceOverID + " (" + row._Name + ")";
            Debug.LogError("Checking VO for " + PersonString + "...");
            SummaryString += "\n" + PersonString;
            foreach (TestGrammarButton button in ButtonsList)
            {
                // The implicit bool of UnityEngine.Object is false for null and for destroyed
                // objects, so buttons removed from the scene are skipped.
                if (!button)
                {
                    continue;
                }
                var atom = button.Atom;
                if (!atom)
                {
                    continue;
                }
                // Restricted atoms are checked only for the person whose row name matches
                // GentelmanRestricted. For anyone else the atom is skipped, so a clip missing
                // there is not reported.
                if (atom.IsGentelmanRestricted() && atom.GentelmanRestricted != Google2u.GentelmenList.Instance.rowNames[genIndex])
                {
                    continue;
                }

                // Atom kinds are tested in this order, and only the first matching branch runs.
                if (atom.IsFinisher())
                {
                    // The bool picks the normal (false) or alternative (true) clip. A missing
                    // normal clip is logged, but the alternative is still checked against it.
                    AudioClip clipNormal = VOManager.Instance.GetFinisherClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't FinisherClip " + atom.ID);
                    }
                    // With an alternative, the two clips should be distinct objects exactly when
                    // the texts differ. For example, Text "A" and FinisherAlternative "B" sharing
                    // one clip log the first mismatch, and equal texts with two clip objects log
                    // the second. If the normal clip is missing, clipAlter == clipNormal is false,
                    // so only the texts-equal case can fire.
                    if (atom.HasAlternative())
                    {
                        AudioClip clipAlter = VOManager.Instance.GetFinisherClip(VoiceOverID, atom.ID, true);
                        if (!clipAlter)
                        {
                            LogVOError(ref SummaryString, PersonString + " haven't FinisherClip " + atom.ID + " (alternative)");
                        }
                        else if (atom.Text != atom.FinisherAlternative && clipAlter == clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " Finishers are different but have same VO " + atom.ID + " String(\"" + atom.Text + "\" != \"" + atom.FinisherAlternative + "\") VO(alternative == normal)");
                        }
                        else if (atom.Text == atom.FinisherAlternative && clipAlter != clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " Finishers are same but have different VO " + atom.ID + " String(\"" + atom.Text + "\" == \"" + atom.FinisherAlternative + "\") VO(alternative != normal)");
                        }
                    }
                }
                else if (atom.IsObject())
                {
                    // Objects need both a normal and a subject clip, and in this pass the two must
                    // be different clip objects.
                    AudioClip clipNormal = VOManager.Instance.GetObjectClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ObjectClip " + atom.ID);
                    }
                    AudioClip clipSubject = VOManager.Instance.GetObjectClip(VoiceOverID, atom.ID, true);
                    if (!clipSubject)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ObjectClip " + atom.ID + " (subject)");
                    }
                    else if (clipSubject == clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " ObjectClip duplicate " + atom.ID + " (subject == normal)");
                    }
                }
                else if (atom.IsVerbphrase())
                {
                    // The two bools are plural then alternative, giving four lookups:
                    // (false,false) normal, (true,false) plural, (true,true) plural alternative,
                    // and (false,true) alternative.
                    AudioClip clipNormal = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, false, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID);
                    }
                    // The plural clip is fetched even when the atom has no plural, so a spare
                    // plural recording can be reported below.
                    AudioClip clipPlural = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, true, false);
                    // With a plural, distinct texts need distinct clips, and PluralIsSameAsSingle
                    // needs the normal clip to be reused. Without a plural, any existing plural
                    // clip that is not the normal clip is reported as unused.
                    if (atom.HasPlural)
                    {
                        if (!clipPlural)
                        {
                            LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID + " (plural)");
                        }
                        else if (!atom.PluralIsSameAsSingle && clipPlural == clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " Verbphrases are different but have same VO " + atom.ID + " String(\"" + atom.Text + "\" != \"" + atom.TextPlural + "\") VO(plural == normal)");
                        }
                        else if (atom.PluralIsSameAsSingle && clipPlural != clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " Predicates are same but have different VO " + atom.ID + " String(\"" + atom.Text + "\" == \"" + atom.TextPlural + "\") VO(plural != normal)");
                        }
                    }
                    else if (clipPlural != null && clipPlural != clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " Predicates haven't plural but have unused VO " + atom.ID + " String(\"" + atom.Text + "\") VO(plural?)");
                    }

                    // Same rules as the plural clip, applied to the plural alternative but still
                    // compared with the normal clip, not with the plain plural one.
                    AudioClip clipPluralAlter = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, true, true);
                    if (atom.HasPlural)
                    {
                        if (!clipPluralAlter)
                        {
                            LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID + " (plural, alternative)");
                        }
                        else if (!atom.PluralIsSameAsSingle && clipPluralAlter == clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " Verbphrases are different but have same VO " + atom.ID + " String(\"" + atom.Text + "\" != \"" + atom.TextPlural + "\") VO(plural, alternative == normal)");
                        }
                        else if (atom.PluralIsSameAsSingle && clipPluralAlter != clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " Predicates are same but have different VO " + atom.ID + " String(\"" + atom.Text + "\" == \"" + atom.TextPlural + "\") VO(plural, alternative != normal)");
                        }
                    }
                    else if (clipPluralAlter != null && clipPluralAlter != clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " Predicates haven't plural but have unused VO " + atom.ID + " String(\"" + atom.Text + "\") VO(plural, alternative?)");
                    }

                    // An alternative singular clip is always expected, whatever HasPlural says,
                    // and must be a different object from the normal clip.
                    AudioClip clipAlter = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, false, true);
                    if (!clipAlter)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID + " (alternative)");
                    }
                    else if (clipAlter == clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " VerbphraseClip duplicate " + atom.ID + " (alternative == normal)");
                    }
                }
                else if (atom.IsPredicate())
                {
                    // In this pass a plural predicate clip is expected for every predicate
                    // regardless of HasPlural; the coroutine only asks for it when HasPlural is
                    // set.
                    AudioClip clipNormal = VOManager.Instance.GetPredicateClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't PredicateClip " + atom.ID);
                    }
                    AudioClip clipPlural = VOManager.Instance.GetPredicateClip(VoiceOverID, atom.ID, true);
                    if (!clipPlural)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't PredicateClip " + atom.ID + " (plural)");
                    }
                    else if (!atom.PluralIsSameAsSingle && clipPlural == clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " Predicates are different but have same VO " + atom.ID + " String(\"" + atom.Text + "\" != \"" + atom.TextPlural + "\") VO(plural == normal)");
                    }
                    else if (atom.PluralIsSameAsSingle && clipPlural != clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " Predicates are same but have different VO " + atom.ID + " String(\"" + atom.Text + "\" == \"" + atom.TextPlural + "\") VO(plural != normal)");
                    }
                }
                else if (atom.IsConnector())
                {
                    // Connectors need a normal and an alternative clip that are different objects.
                    AudioClip clipNormal = VOManager.Instance.GetConnectorClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ConnectorClip " + atom.ID);
                    }
                    AudioClip clipConnector = VOManager.Instance.GetConnectorClip(VoiceOverID, atom.ID, true);
                    if (!clipConnector)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ConnectorClip " + atom.ID + " (alternative)");
                    }
                    else if (clipConnector == clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " ConnectorClip duplicate " + atom.ID + " (alternative == normal)");
                    }
                }
                else if (atom.IsFail())
                {
                    // FAIL atoms have a single special clip and no variants.
                    AudioClip clipNormal = VOManager.Instance.GetSpecialClip(VoiceOverID, atom.ID);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't SpecialClip " + atom.ID);
                    }
                }
            }
        }
        // One summary holds every person's errors, with each person introduced by its PersonString
        // line.
        Debug.LogError(SummaryString);
    }

    /// <summary>
    /// Forwards to the base Update each frame; this class adds no per-frame work of its own.
    /// </summary>
    void Update()
    {
        base.Update();
    }


    /// <summary>
    /// Handles a chosen atom, and every AtomManager call here uses player index 0. A valid atom is
    /// appended through OnAtomChoosing, the Sentence text is refreshed from CurrentSentences[0],
    /// and Messages lists which atom types may follow and whether the next ender should be plural.
    /// An invalid atom only changes Messages.
    /// </summary>
    public void OnAtomClicked(Atom atom)
    {
        if (AtomManager.Instance.IsNextAtomValid(atom))
        {
            AtomManager.Instance.OnAtomChoosing(atom, 0);
            Sentence.text = AtomManager.Instance.CurrentSentences[0].String;
            Messages.text = "Atom " + atom.ID + " chosen, next valid atom types: " +
                            AtomManager.Instance.GetNextAtomValidAsString(0) + " | next plural: " +
                            AtomManager.Instance.ShouldNextEnderBePlural(0);
        }
        else
        {
            Messages.text = "Atom " + atom.ID + " type " + atom.GetAtomType() + " is not valid";
        }
    }

    /// <summary>
    /// Writes player 0's current-round score from AtomManager into the Points text.
    /// </summary>
    public void CalculatePoints()
    {
        Points.text =  AtomManager.Instance.ComputeCurrentRoundScoreForPlayer(0).ToString();
    }

    /// <summary>
    /// Puts the three texts back to their placeholders and repeats Start's PrepareGame and
    /// OnTurnBegin(0). The buttons are not recreated, so they keep the atoms assigned in Start.
    /// Unity also invokes a method named Reset in the editor when the component is reset.
    /// </summary>
    public void Reset()
    {
        Messages.text = "Messages";
        Sentence.text = "Build a sentence";
        Points.text = "Points";
        AtomManager.Instance.PrepareGame();
        AtomManager.Instance.OnTurnBegin(0);

    }
    
    /// <summary>
    /// The game-flow callbacks of GameBaseController are overridden as no-ops, since this scene
    /// handles atoms through OnAtomClicked and direct AtomManager calls.
    /// </summary>
    public override void OnFailFinished()
    {
        
    }
    public override void OnGameSentenceFinished(int playerIndex)
    {
        
    }
    public override void OnGameSentencePointsInflicted(int playerIndex)
    {
        
    }
    public override void NextRound()
    {
        
    }
    public override void OnTimerDone()
    {

    }
    public override void OnHandButton(int index)
    {
        
    }
    public override void OnGameFinished()
    {
        
    }
    /// <summary>
    /// Returns false for every cloud button index.
    /// </summary>
    public override bool OnCloudButton(int index)
    {
        return false;
    }
    public override void OnPassed(int playerIndex)
    {
        
    }
    public override void OnTeaDrinking()
    {
        
    }
    public override void AddToActiveSentence(int playerIndex, string toAdd, NextTurnTypingListener typingListener)
    {
        
    }
    
    /// <summary>
    /// Result slot for CompareAudioClipData, because an IEnumerator coroutine cannot hand a return
    /// value to StartCoroutine. The caller reads it right after yielding on the comparison. Being
    /// static, it is shared by every instance and by any comparisons running at once.
    /// </summary>
    static bool IsDuplicatedClip;
    /// <summary>
    /// Sets IsDuplicatedClip when two distinct clips hold identical interleaved samples. The flag
    /// is cleared first. It stays false when either clip is null, both are the same object, the
    /// sample counts differ, loading or reading fails, or any sample differs.
    /// </summary>
    IEnumerator CompareAudioClipData(AudioClip a, AudioClip b)
    {
        IsDuplicatedClip = false;
        if (a != null && b != null && a != b)
        {
            // Interleaved float count. For example, 44100 samples in 2 channels gives 88200, so a
            // mono clip and a stereo clip of the same frame count differ here and are never
            // compared.
            int aLength = a.samples*a.channels;
            int bLength = b.samples*b.channels;
            if (aLength == bLength)
            {
                bool isSame = true;
                float[] samplesA = new float[aLength];
                float[] samplesB = new float[bLength];
                // Both clips must accept the load request. Because of &&, if a refuses, b is not
                // asked, and both are still unloaded afterwards.
                if (a.LoadAudioData() && b.LoadAudioData())
                {
                    float sTime = Time.realtimeSinceStartup;
                    // Waits while either clip is still Loading, but gives up after 5 seconds of
                    // real time so a stalled load cannot hold the audit indefinitely; GetData is
                    // tried either way.
                    yield return new WaitWhile(() =>
                    {
                        return Time.realtimeSinceStartup - sTime < 5f && (a.loadState == AudioDataLoadState.Loading || b.loadState == AudioDataLoadState.Loading);
                    });
                    // Reads from offset 0 into buffers sized for the whole clip. The comparison
                    // uses exact float equality and stops at the first differing sample.
                    if (a.GetData(samplesA, 0) && b.GetData(samplesB, 0))
                    {
                        for (int i = 0; i < aLength; i++)
                        {
                            if (samplesA[i] != samplesB[i])
                            {
                                isSame = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError("Can't get data: " + a.name + " and " + b.name);
                        isSame = false;
                    }
                }
                else
                {
                    Debug.LogError("Can't load data: " + a.name + " and " + b.name);
                    isSame = false;
                }
                // The sample data loaded for the comparison is released for both clips on every
                // path that reached the load step.
                a.UnloadAudioData();
                b.UnloadAudioData();

                if (isSame)
                {
                    IsDuplicatedClip = true;
                }
            }
        }
        // The caller does not read the yielded value; the static flag carries the result.
        yield return false;
    }

    /// <summary>
    /// Main audit, started from Start. Unlike OnTestVO, it yields, compares the sample data of
    /// distinct clips, and keeps a separate summary per person. After the atom checks, it also
    /// lists clip keys in the person's VO dictionaries that no atom row accounts for. Each person's
    /// summary is logged on its own and again inside totalSummary at the end.
    /// </summary>
    IEnumerator OnTestVOCoroutine()
    {
        Debug.LogError("OnTestVOCoroutine");
        int genIndex = -1;
        string totalSummary = string.Empty;
        foreach (Google2u.GentelmenListRow row in Google2u.GentelmenList.Instance.Rows)
        {
            genIndex++;
            // Hidden locked rows are skipped only when both _ToUnlock and _MultiUnlock are -1; a
            // hidden locked row with either value set is still audited. genIndex is incremented
            // first, so it keeps matching the row's position.
            if (row._VO_ID.Length <= 0 || (row._Hidden && row._Locked && row._ToUnlock == -1 && row._MultiUnlock == -1))
            {
                continue;
            }
            string VoiceOverID = row._VO_ID;
            VOManager.Instance.Load(VoiceOverID);
            string PersonString = VoiceOverID + " (" + row._Name + ")";
            Debug.LogError("Checking VO for " + PersonString + "...");
            // Reset for each person, unlike OnTestVO's single running summary.
            string SummaryString = "Summary:";
            foreach (TestGrammarButton button in ButtonsList)
            {
                if (!button)
                {
                    continue;
                }
                var atom = button.Atom;
                if (!atom)
                {
                    continue;
                }
                if (atom.IsGentelmanRestricted() && atom.GentelmanRestricted != Google2u.GentelmenList.Instance.rowNames[genIndex])
                {
                    continue;
                }

                if (atom.IsFinisher())
                {
                    AudioClip clipNormal = VOManager.Instance.GetFinisherClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't FinisherClip " + atom.ID);
                    }
                    // Alternative finisher clips are checked in three steps: missing, the same
                    // object as the normal clip, and finally identical sample data. For example,
                    // two separate clip assets holding the same recording pass the identity test
                    // but are caught by the comparison.
                    if (button.Atom.HasAlternative()) {
                        AudioClip clipAlter = VOManager.Instance.GetFinisherClip(VoiceOverID, atom.ID, true);
                        if (!clipAlter)
                        {
                            LogVOError(ref SummaryString, PersonString + " haven't FinisherClip " + atom.ID + " (alternative)");
                        } 
                        else if (clipAlter == clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " FinisherClip same reference " + atom.ID + " (alternative == normal)");
                        }
                        else
                        {
                            // Waits for the nested comparison to finish before IsDuplicatedClip is
                            // read; reading the flag without this yield would see the value from
                            // an earlier comparison.
                            yield return StartCoroutine(CompareAudioClipData(clipAlter, clipNormal));
                            if (IsDuplicatedClip)
                            {
                                LogVOError(ref SummaryString, PersonString + " FinisherClip duplicate " + atom.ID + " (alternative == normal)");
                            }
                        }
                    }
                }
                else if (atom.IsObject())
                {
                    // Here objects only need both clips to exist; the normal and subject clips are
                    // not compared with each other.
                    AudioClip clipNormal = VOManager.Instance.GetObjectClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ObjectClip " + atom.ID);
                    }
                    AudioClip clipSubject = VOManager.Instance.GetObjectClip(VoiceOverID, atom.ID, true);
                    if (!clipSubject)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ObjectClip " + atom.ID + " (subject)");
                    }
                }
                else if (atom.IsVerbphrase())
                {
                    AudioClip clipNormal = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, false, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID);
                    }
                    // Plural clips are checked only for atoms with a plural, and both plural
                    // variants are compared against the normal clip.
                    if (atom.HasPlural)
                    {
                        AudioClip clipPlural = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, true, false);
                        if (!clipPlural)
                        {
                            LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID + " (plural)");
                        }
                        else if (clipPlural == clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " VerbphraseClip same reference " + atom.ID + " (plural == normal)");
                        }
                        else
                        {
                            yield return StartCoroutine(CompareAudioClipData(clipPlural, clipNormal));
                            if (IsDuplicatedClip)
                            {
                                LogVOError(ref SummaryString, PersonString + " VerbphraseClip duplicate " + atom.ID + " (plural == normal)");
                            }
                        }

                        AudioClip clipPluralAlter = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, true, true);
                        if (!clipPluralAlter)
                        {
                            LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID + " (plural, alternative)");
                        }
                        else if (clipPluralAlter == clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " VerbphraseClip same reference " + atom.ID + " (plural, alternative == normal)");
                        }
                        else
                        {
                            yield return StartCoroutine(CompareAudioClipData(clipPluralAlter, clipNormal));
                            if (IsDuplicatedClip)
                            {
                                LogVOError(ref SummaryString, PersonString + " VerbphraseClip duplicate " + atom.ID + " (plural, alternative == normal)");
                            }
                        }
                    }
                    // The singular alternative is always expected and goes through the same three
                    // checks.
                    AudioClip clipAlter = VOManager.Instance.GetVerbphraseClip(VoiceOverID, atom.ID, false, true);
                    if (!clipAlter)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't VerbphraseClip " + atom.ID + " (alternative)");
                    } 
                    else if (clipAlter == clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " VerbphraseClip same reference " + atom.ID + " (alternative == normal)");
                    }
                    else
                    {
                        yield return StartCoroutine(CompareAudioClipData(clipAlter, clipNormal));
                        if (IsDuplicatedClip)
                        {
                            LogVOError(ref SummaryString, PersonString + " VerbphraseClip duplicate " + atom.ID + " (alternative == normal)");
                        }
                    }
                }
                else if (atom.IsPredicate())
                {
                    AudioClip clipNormal = VOManager.Instance.GetPredicateClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't PredicateClip " + atom.ID);
                    }

                    // Predicate plural clips are required only when HasPlural is set.
                    // PluralIsSameAsSingle is not consulted in this pass, so a reused normal clip
                    // is always reported as the same reference.
                    if (atom.HasPlural)
                    {
                        AudioClip clipPlural = VOManager.Instance.GetPredicateClip(VoiceOverID, atom.ID, true);
                        if (!clipPlural)
                        {
                            LogVOError(ref SummaryString, PersonString + " haven't PredicateClip " + atom.ID + " (plural)");
                        }
                        else if (clipPlural == clipNormal)
                        {
                            LogVOError(ref SummaryString, PersonString + " PredicateClip same reference " + atom.ID + " (plural == normal)");
                        }
                        else
                        {
                            yield return StartCoroutine(CompareAudioClipData(clipPlural, clipNormal));
                            if (IsDuplicatedClip)
                            {
                                LogVOError(ref SummaryString, PersonString + " PredicateClip duplicate " + atom.ID + " (plural == normal)");
                            }
                        }
                    }
                }
                else if (atom.IsConnector())
                {
                    AudioClip clipNormal = VOManager.Instance.GetConnectorClip(VoiceOverID, atom.ID, false);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ConnectorClip " + atom.ID);
                    }
                    // The connector alternative goes through the same three checks against the
                    // normal clip.
                    AudioClip clipConnector = VOManager.Instance.GetConnectorClip(VoiceOverID, atom.ID, true);
                    if (!clipConnector)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't ConnectorClip " + atom.ID + " (alternative)");
                    }
                    else if (clipConnector == clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " ConnectorClip same reference " + atom.ID + " (alternative == normal)");
                    }
                    else
                    {
                        yield return StartCoroutine(CompareAudioClipData(clipConnector, clipNormal));
                        if (IsDuplicatedClip)
                        {
                            LogVOError(ref SummaryString, PersonString + " ConnectorClip duplicate " + atom.ID + " (alternative == normal)");
                        }
                    }
                }
                else if (atom.IsFail())
                {
                    // Only the presence of the special clip is checked.
                    AudioClip clipNormal = VOManager.Instance.GetSpecialClip(VoiceOverID, atom.ID);
                    if (!clipNormal)
                    {
                        LogVOError(ref SummaryString, PersonString + " haven't SpecialClip " + atom.ID);
                    }
                }
            }
            // The reverse check runs only if VOManager holds an entry for this voice-over ID. Each
            // dictionary key is looked up as a row in AtomsList.
            if (VOManager.Instance.VO4Gentelmen.ContainsKey(VoiceOverID))
            {
                // Object, subject, finisher and conjunction keys count as unused only when no atom
                // row exists for them.
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].Objects.Keys)
                {
                    if (Google2u.AtomsList.Instance.GetRow(key) == null)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused ObjectClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].Subjects.Keys)
                {
                    if (Google2u.AtomsList.Instance.GetRow(key) == null)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused SubjectClip " + key);
                    }
                }
                // Singular forms also count as unused when the row's _Text is empty, and plural
                // forms when _TextPlural is empty. For example, a VerbphrasesPlural key whose row
                // has an empty _TextPlural is reported even though the row exists.
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].PredicatesSingle.Keys)
                {
                    var atomRow = Google2u.AtomsList.Instance.GetRow(key);
                    if (atomRow == null || atomRow._Text.Length <= 0)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused PredicatesSingleClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].PredicatesPlural.Keys)
                {
                    var atomRow = Google2u.AtomsList.Instance.GetRow(key);
                    if (atomRow == null || atomRow._TextPlural.Length <= 0)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused PredicatesPluralClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].VerbphrasesSingle.Keys)
                {
                    var atomRow = Google2u.AtomsList.Instance.GetRow(key);
                    if (atomRow == null || atomRow._Text.Length <= 0)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused VerbphrasesSingleClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].VerbphrasesSingleAlternative.Keys)
                {
                    var atomRow = Google2u.AtomsList.Instance.GetRow(key);
                    if (atomRow == null || atomRow._Text.Length <= 0)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused VerbphrasesSingleAlternativeClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].VerbphrasesPlural.Keys)
                {
                    var atomRow = Google2u.AtomsList.Instance.GetRow(key);
                    if (atomRow == null || atomRow._TextPlural.Length <= 0)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused VerbphrasesPluralClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].VerbphrasesPluralAlternative.Keys)
                {
                    var atomRow = Google2u.AtomsList.Instance.GetRow(key);
                    if (atomRow == null || atomRow._TextPlural.Length <= 0 || atomRow._TextPlural == string.Empty)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused VerbphrasesPluralAlternativeClip " + key);
                    }

                    // Logs every plural-alternative key, and for one fixed key also logs its row,
                    // before moving on.
                    Debug.LogError(key);
                    if (key == "FLUNKED_OUT_OF_COMMUNITY_COLLEGE")
                    {
                        Debug.LogError(atomRow);
                        if (atomRow != null)
                        {
                            Debug.LogError(atomRow.ToString());
                        }
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].Finishers.Keys)
                {
                    if (Google2u.AtomsList.Instance.GetRow(key) == null)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused FinishersClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].FinishersAlternative.Keys)
                {
                    if (Google2u.AtomsList.Instance.GetRow(key) == null)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused FinishersAlternativeClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].Conjuctions.Keys)
                {
                    if (Google2u.AtomsList.Instance.GetRow(key) == null)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused ConjuctionsClip " + key);
                    }
                }
                foreach (string key in VOManager.Instance.VO4Gentelmen[VoiceOverID].ConjuctionsAlternative.Keys)
                {
                    if (Google2u.AtomsList.Instance.GetRow(key) == null)
                    {
                        LogVOError(ref SummaryString, PersonString + " unused ConjuctionsAlternativeClip " + key);
                    }
                }
            }
            // Logged for each person as they finish, then appended to totalSummary with a blank
            // line between people.
            Debug.LogError(SummaryString);
            totalSummary += "\n\n" + SummaryString;
        }
        // totalSummary starts empty, so it opens with the two newlines added for the first audited
        // person.
        Debug.LogError(totalSummary);
        // Ends the coroutine after the combined summary.
        yield return 0;
    }
}
