using System;
using System.Collections.Generic;
using Google2u;

// The insult grammar: the atoms in play and the sentence each player is building.
public abstract class AtomManager
{
    public static AtomManager Instance;

    // Added to the score for each atom that hits one of the opponent's vulnerabilities.
    private const int VulnerabilityBonus = 2;

    public Dictionary<string, Atom> Atoms = new Dictionary<string, Atom>();
    public GameSentence[] CurrentSentences = { new GameSentence(), new GameSentence() };
    private int CurrentPlayer;

    // Whether a plural subject takes the plural text of its predicate or verbphrase.
    protected abstract bool PluralAgreement { get; }

    // Loads every atom not restricted to a scene and starts both players' sentences anew.
    public void PrepareGame()
    {
        // Clears first, so scene atoms added earlier by LoadScene are dropped; call LoadScene
        // after this, since it only adds.
        Atoms.Clear();
        AddAtoms(string.Empty);
        CurrentSentences = new[] { new GameSentence(), new GameSentence() };
    }

    // Adds the atoms restricted to the scene with that Unity scene name ("petstore").
    public void LoadScene(string sceneName)
    {
        // The Unity scene name is looked up in the _Scene column, but atoms are matched by that
        // row's name; an unknown scene adds nothing.
        int index = SceneList.Instance.Rows.FindIndex(row => row._Scene == sceneName);
        if (index >= 0)
        {
            AddAtoms(SceneList.Instance.rowNames[index]);
        }
    }

    private void AddAtoms(string scene)
    {
        AtomsList list = AtomsList.Instance;
        for (int i = 0; i < list.Rows.Count; i++)
        {
            // An id already loaded keeps its first atom, so loading the same scene twice adds
            // nothing.
            if (list.Rows[i]._Scene == scene && !Atoms.ContainsKey(list.rowNames[i]))
            {
                Atoms[list.rowNames[i]] = Atom.Create(list.rowNames[i], list.Rows[i]);
            }
        }
    }

    // Starts the player's sentence anew (a new round).
    public void StartSentence(int player)
    {
        CurrentSentences[player] = new GameSentence();
    }

    public void OnTurnBegin(int player)
    {
        CurrentPlayer = player;
    }

    // May the atom come next in the sentence of the player whose turn it is (and may he say it)?
    public bool IsNextAtomValid(Atom atom)
    {
        PersonController player = GetPlayer(CurrentPlayer);
        // The restriction is skipped when the player can't be found (no game controller or no
        // players).
        if (atom.IsGentelmanRestricted() && player && player.GentelmanId != atom.GentelmanRestricted)
        {
            return false;
        }
        return Array.IndexOf(CurrentSentences[CurrentPlayer].GetNextTypes(), atom.GetAtomType()) >= 0;
    }

    // Adds the atom to the player's sentence; returns the text it adds.
    public string OnAtomChoosing(Atom atom, int player)
    {
        GentelmenListRow opponent = GetOpponentRow(player);
        // The female forms are used only when the opponent's row is found and is not male.
        return CurrentSentences[player].Add(atom, PluralAgreement, opponent != null && !opponent._Male);
    }

    public string GetNextAtomValidAsString(int player)
    {
        return string.Join(", ", CurrentSentences[player].GetNextTypes());
    }

    public bool ShouldNextEnderBePlural(int player)
    {
        return CurrentSentences[player].Plural;
    }

    // Score = sum of the atoms' Points (the finisher's) + VulnerabilityBonus per atom hitting one of the opponent's vulnerabilities; 0 until finished.
    public int ComputeCurrentRoundScoreForPlayer(int player)
    {
        GameSentence sentence = CurrentSentences[player];
        if (!sentence.IsFinished)
        {
            return 0;
        }
        GentelmenListRow opponent = GetOpponentRow(player);
        int score = 0;
        foreach (Atom atom in sentence.Atoms)
        {
            score += atom.Points;
            // Exists stops at the first match, so an atom earns one bonus however many
            // vulnerabilities it hits: points 3 and 1 with one hit give 3 + 1 + 2 = 6.
            if (opponent != null && atom.Vulnerabilities.Exists(opponent._Vulnerability.Contains))
            {
                score += VulnerabilityBonus;
            }
        }
        return score;
    }

    private static PersonController GetPlayer(int index)
    {
        GameBaseController game = GameBaseController.Instance;
        return game && game.Players != null ? game.Players[index] : null;
    }

    private static GentelmenListRow GetOpponentRow(int player)
    {
        PersonController opponent = GetPlayer(1 - player);
        return opponent && !string.IsNullOrEmpty(opponent.GentelmanId) ? GentelmenList.Instance.GetRow(opponent.GentelmanId) : null;
    }
}
