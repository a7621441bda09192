/*
 * Checks the sentence grammar through the test-grammar screen and the atom manager: which atoms
 * may come next, how the sentence text reads, how it scores, and the voice-over clip check run at
 * load. Screen resets the engine and loads the screen from a resources folder. NewSentence builds
 * on it: it swaps in players with given gentleman ids, creates the chosen atom-manager singleton,
 * then calls PrepareGame and OnTurnBegin(0), in that order, so Say and Valid work on player 0's
 * fresh sentence.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GrammarTests
{
    static TestGrammarController Screen(string resources = null)
    {
        Engine.Reset();
        // A test can point resources at its own folder; otherwise the copy next to the test
        // binaries is used.
        Resources.RootPath = resources ?? Path.Combine(AppContext.BaseDirectory, "Resources");
        Example.Host.Load("testgrammar");
        Engine.Run(0.5f);
        return TestGrammarController.TestInstance;
    }

    // Player 0 says the atoms in turn, each of them valid; gives the sentence.
    static string Say(params string[] ids)
    {
        foreach (string id in ids)
        {
            Atom atom = AtomManager.Instance.Atoms[id];
            Assert.True(AtomManager.Instance.IsNextAtomValid(atom), id);
            AtomManager.Instance.OnAtomChoosing(atom, 0);
        }
        return AtomManager.Instance.CurrentSentences[0].String;
    }

    static void Valid(bool expected, params string[] ids)
    {
        foreach (string id in ids) Assert.Equal(expected, AtomManager.Instance.IsNextAtomValid(AtomManager.Instance.Atoms[id]));
    }

    static void NewSentence(Action createSingleton, string opponent = null, string player = null)
    {
        Screen();
        PersonController[] players = GameBaseController.Instance.Players;
        // A player is only swapped in when an id is given, and this happens before createSingleton
        // and PrepareGame, so the atom set is prepared for these gentlemen.
        if (player != null) (players[0] = new GameObject("P0").AddComponent<PersonController>()).GentelmanId = player;
        if (opponent != null) (players[1] = new GameObject("P1").AddComponent<PersonController>()).GentelmanId = opponent;
        createSingleton();
        AtomManager.Instance.PrepareGame();
        AtomManager.Instance.OnTurnBegin(0);
    }

    [Fact]
    public void ClicksBuildAnInsultThatScoresOnlyOnceFinished()
    {
        TestGrammarController screen = Screen();
        foreach (string click in new[] { "you", "is", "mate!" }) Engine.Click(click);
        Assert.Equal("you are", screen.Sentence.text);
        // "mate!" is refused before any object, so the sentence stays "you are".
        Assert.Equal("Atom MATE type FINISHER is not valid", screen.Messages.text);
        Engine.Click("a cheap suit");
        Assert.Equal("Atom A_CHEAP_SUIT chosen, next valid atom types: FINISHER, CONTINUATION, CONNECTOR | next plural: True", screen.Messages.text);
        Engine.Click("Calculate points");
        // An unfinished insult scores 0; the same insult scores 5 once MATE finishes it.
        Assert.Equal("0", screen.Points.text);
        Engine.Click("mate!");
        Engine.Click("Calculate points");
        Assert.Equal("you are a cheap suit mate!", screen.Sentence.text);
        Assert.Equal("5", screen.Points.text);
        Engine.Click("Reset");
        Engine.Click("is");
        Assert.Equal("Build a sentence", screen.Sentence.text);
        // Reset empties the sentence, and IS cannot open one.
        Assert.Equal("Atom IS type PREDICATE is not valid", screen.Messages.text);
    }

    [Fact]
    public void PluralSubjectsAndConnectorsShapeTheSentence()
    {
        NewSentence(NGAtomManager.CreateSingleton);
        // At a sentence start, predicates, connectors, finishers and the fail atom are all
        // refused.
        Valid(false, "IS_SILLY", "AND", "MATE", "BLA_BLA");
        Assert.Equal("some dog and Satan are silly", Say("SOME_DOG", "AND", "SATAN", "IS_SILLY"));
        // Right after "are silly", no subject or IS may follow.
        Valid(false, "SOME_DOG", "IS");
        Assert.Equal("some dog and Satan are silly and smell of you and Satan is silly and elderberries are silly (…)",
            Say("AND", "SMELLS_OF", "YOU", "AND", "SATAN", "IS_SILLY", "AND", "ELDERBERRIES", "IS_SILLY", "CONTINUATION"));
        // After a continuation, a second continuation or the fail atom is refused, and after the
        // finisher SIR nothing more may follow.
        Valid(false, "CONTINUATION", "BLA_BLA");
        Say("SIR");
        Valid(false, "AND", "SOME_DOG", "MATE");

        NewSentence(OldAtomManager.CreateSingleton);
        // The old manager keeps "is" after "you" and does not ask for a plural ender.
        Assert.Equal("you is silly", Say("YOU", "IS_SILLY"));
        Assert.False(AtomManager.Instance.ShouldNextEnderBePlural(0));
    }

    [Fact]
    public void FemaleOpponentGetsTheAlternativeAndHerVulnerabilityScoresMore()
    {
        NewSentence(NGAtomManager.CreateSingleton, "Margaret");
        Assert.Equal("Satan is deceased honey!", Say("SATAN", "IS_DECEASED", "MATE"));
        // Against Margaret, MATE reads "honey!", and the base 5 points gain 2.
        Assert.Equal(5 + 2, AtomManager.Instance.ComputeCurrentRoundScoreForPlayer(0));
    }

    [Fact]
    public void AtomsOfAnotherSceneOrGentlemanStayOut()
    {
        NewSentence(NGAtomManager.CreateSingleton, null, "John");
        Assert.False(AtomManager.Instance.Atoms.ContainsKey("A_DEAD_PARROT"));
        // A-DEAD-PARROT only exists once the petstore scene is loaded, and THIS_LAKE still does
        // not.
        AtomManager.Instance.LoadScene("petstore");
        Assert.True(AtomManager.Instance.Atoms.ContainsKey("A_DEAD_PARROT"));
        Assert.False(AtomManager.Instance.Atoms.ContainsKey("THIS_LAKE"));
        Say("A_DEAD_PARROT", "IS_SILLY");
        Valid(true, "COCKWOMBLE", "MATE");
        // TOVARISHCH is refused where MATE and COCKWOMBLE are accepted.
        Valid(false, "TOVARISHCH");
        AtomManager.Instance.PrepareGame();
        // PrepareGame rebuilds the atom set, which drops the atoms of the loaded scene.
        Assert.False(AtomManager.Instance.Atoms.ContainsKey("A_DEAD_PARROT"));
    }

    [Fact]
    public void VoiceOverCheckFindsMissingDuplicatedAndUnusedClips()
    {
        // A fresh folder per run keeps clips from other runs out of the check.
        string root = Path.Combine(Path.GetTempPath(), "ohsir-vo-" + Guid.NewGuid());
        Wav(root, "Conjuctions/AND", 1, 2, 3);
        Wav(root, "ConjuctionsAlternative/AND", 1, 2, 3);
        Wav(root, "Finishers/MATE", 1, 2, 3);
        // The two MATE clips differ in their last sample (4 against 3), so they are not
        // duplicates, while the two AND clips are identical.
        Wav(root, "FinishersAlternative/MATE", 1, 2, 4);
        Wav(root, "Objects/NO_SUCH_ATOM", 1);
        var log = new StringWriter();
        TextWriter was = Console.Out;
        Console.SetOut(log);
        // Loading the screen runs the clip check, which logs to the console. The folder is deleted
        // even if loading throws.
        try { Screen(root); }
        finally { Console.SetOut(was); Directory.Delete(root, true); }
        string john = "Error: John (Mr J. Shufflebottom) ";
        Assert.Contains(john + "haven't ObjectClip YOU" + Environment.NewLine, log.ToString());
        Assert.Contains(john + "ConnectorClip duplicate AND (alternative == normal)", log.ToString());
        Assert.Contains(john + "unused ObjectClip NO_SUCH_ATOM", log.ToString());
        // John has an AND clip, so it is not reported missing, while PostalDude has no clips at
        // all.
        Assert.DoesNotContain(john + "haven't ConnectorClip AND", log.ToString());
        Assert.DoesNotContain("duplicate MATE", log.ToString());
        Assert.Contains("Error: PostalDude (The Postal Dude) haven't ConnectorClip AND" + Environment.NewLine, log.ToString());
    }

    /// <summary>
    /// Writes a 44-byte-header PCM WAV: mono, 8000 Hz, 16-bit, byte rate 16000 (8000 × 2), block
    /// align 2. For 3 samples, the data size is 6 and the RIFF size is 36 + 6 = 42.
    /// </summary>
    static void Wav(string root, string clip, params short[] samples)
    {
        string path = Path.Combine(root, "VO", "John", clip + ".wav");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using var w = new BinaryWriter(File.Create(path));
        w.Write("RIFF"u8); w.Write(36 + samples.Length * 2); w.Write("WAVEfmt "u8); w.Write(16);
        w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
        w.Write("data"u8); w.Write(samples.Length * 2);
        foreach (short s in samples) w.Write(s);
    }
}
