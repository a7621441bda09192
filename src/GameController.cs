using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The battle's rules, shared by every mode. After the intro, each round deals a shared board and two
// hand atoms per player; the players take turns, each picking one valid atom for his insult before the
// timer runs out; a pass, a finisher or a continuation ends his part of the round. Then each insult is
// scored and inflicted on the opponent, until a gentleman's HP reaches 0 and the winner's outro plays.
public class GameController : GameBaseController, NextTurnTypingListener
{
    public static GameController GCInstance;

    // Points a fail (the FAIL atom, or the timer running out) inflicts on the one who failed.
    public int FailPoints = 3;
    // Seconds a line of the intro or outro stays in its bubble.
    public float LineTime = 2f;

    public CloudButton[] Board;
    public int Round;
    // A pick of the current player is awaited.
    public bool WaitingForPick;

    protected int CurrentPlayer;
    private bool[] Done = new bool[2];
    private bool[] Continued = new bool[2];
    private bool[] TeaDrunk = new bool[2];
    private int[] Scores = new int[2];
    // A round has left both gentlemen at 0 HP: from then on the first to take points loses.
    private bool SuddenDeath;
    private List<Atom> Deck;

    void Awake()
    {
        Instance = GCInstance = this;
    }

    void Start()
    {
        Board = GameObject.Find("/InGameUI/Board").GetComponentsInChildren<CloudButton>(true);
        foreach (CloudButton button in Board)
            button.SetAtom(null);
        foreach (PersonController player in Players)
            player.CardsUI.Show(false);
        StartCoroutine(Begin());
    }

    IEnumerator Begin()
    {
        // The online battle's other side loads the scene when the master's roles come.
        yield return new WaitUntil(() => SceneController.Instance.SceneLoaded);
        if (SceneController.Instance.Intro)
            yield return Say(SceneController.Instance.Intro.Sentences);
        NextRound();
    }

    // The scene's lines in turn, each in the bubble of the gentleman who has its role.
    IEnumerator Say(List<Sentence> lines)
    {
        foreach (Sentence line in lines)
        {
            PersonController speaker = Players[SceneController.Instance.RoleIndexToPlayerIndex[line.GentelmanIndex]];
            Debug.Log(speaker.GentelmanId + ": " + line.Text);
            speaker.SentenceUI.Say(line.Text);
            yield return new WaitForSeconds(LineTime);
        }
    }

    // The online battle ends when the other side leaves (the room under two players) before the end:
    // without its controller the scene closes to "winlose" as disconnected (SceneController.Update).
    new void Update()
    {
        base.Update();
        if (GameSettings.Instance.GameType == GameSettings.EGameType.MULTIPLAYER && !WasUpdateMultiplayerWinLoseType &&
            (!PhotonNetwork.connected || PhotonNetwork.room == null || PhotonNetwork.room.playerCount < 2))
        {
            Debug.Log("The other side has left");
            Destroy(gameObject);
        }
    }

    public override int GetCurrentPlayerIndex()
    {
        return CurrentPlayer;
    }

    // Deals the board and the hands; a sentence kept by a continuation goes on, others start anew.
    public override void NextRound()
    {
        Round++;
        Deck = AtomManager.Instance.Atoms.Values.Where(a => !a.IsGentelmanRestricted() || Players.Any(p => p.GentelmanId == a.GentelmanRestricted)).ToList();
        foreach (CloudButton button in Board)
            button.SetAtom(Deal(a => true));
        for (int i = 0; i < 2; i++)
        {
            if (!Continued[i])
            {
                AtomManager.Instance.StartSentence(i);
                Players[i].SentenceUI.Clear();
            }
            Done[i] = Continued[i] = TeaDrunk[i] = false;
            DealHand(i);
            Players[i].Cup.GetComponent<Image>().sprite = SceneController.Instance.FullCup;
            Players[i].SideNotifierUI.Show("");
        }
        CurrentPlayer = (SceneController.Instance.RoleIndexToPlayerIndex[0] + Round - 1) % 2;
        Debug.Log("Round " + Round + ": " + Players[0].GentelmanId + " HP " + Players[0].HP + ", " + Players[1].GentelmanId + " HP " + Players[1].HP);
        SceneController.Instance.StartIndicators(CurrentPlayer);
        BeginTurn();
    }

    // Draws an atom that fits from the round's deck, weighted by its dealing weight; null when none is left.
    protected virtual Atom Deal(System.Func<Atom, bool> fits)
    {
        List<Atom> atoms = Deck.Where(fits).ToList();
        int draw = Random.Range(0, atoms.Sum(a => a.Weight));
        foreach (Atom atom in atoms)
        {
            draw -= atom.Weight;
            if (draw < 0)
            {
                Deck.Remove(atom);
                return atom;
            }
        }
        return null;
    }

    private void DealHand(int player)
    {
        foreach (HandButton button in Players[player].Hand)
            button.SetAtom(Deal(a => !a.IsGentelmanRestricted() || a.GentelmanRestricted == Players[player].GentelmanId));
    }

    protected virtual bool IsHuman(int player)
    {
        return true;
    }

    protected virtual void BeginTurn()
    {
        PersonController player = Players[CurrentPlayer];
        AtomManager.Instance.OnTurnBegin(CurrentPlayer);
        for (int i = 0; i < 2; i++)
            Players[i].CardsUI.Show(i == CurrentPlayer && IsHuman(i));
        player.Pass.interactable = true;
        player.CupButton.interactable = !TeaDrunk[CurrentPlayer];
        WaitingForPick = true;
        Timer.Instance.StartTimer();
        Debug.Log("Turn: " + player.GentelmanId + " (next: " + AtomManager.Instance.GetNextAtomValidAsString(CurrentPlayer) + ")");
    }

    private void EndTurn()
    {
        WaitingForPick = false;
        Timer.Instance.StopTimer();
    }

    public override bool OnCloudButton(int index)
    {
        return IsHuman(CurrentPlayer) && OnPick(false, index);
    }

    public override void OnHandButton(int index)
    {
        if (IsHuman(CurrentPlayer))
            OnPick(true, index);
    }

    // The current player's pick from his hand or the board (the online battle's other side sends its own).
    public bool OnPick(bool hand, int index)
    {
        int player = CurrentPlayer;
        if (!Pick(hand ? Players[player].Hand[index] : Board[index]))
            return false;
        OnMove(player, "OnPick", hand, index);
        return true;
    }

    // The online battle sends each move (a pick, a pass, a fail) of the player at this computer to the other side.
    private void OnMove(int player, string move, params object[] args)
    {
        if (GameSettings.Instance.GameType == GameSettings.EGameType.MULTIPLAYER && IsHuman(player))
            OSNetViewController.Instance.Send(move, args);
    }

    // The current player's pick: the FAIL atom is a fail from its button, an invalid atom is refused,
    // a valid one is typed into his bubble.
    protected bool Pick(HandButton button)
    {
        Atom atom = button.Atom;
        string who = Players[CurrentPlayer].GentelmanId;
        if (!WaitingForPick || !atom)
            return false;
        if (atom.IsFail())
        {
            EndTurn();
            Debug.Log(who + " fails: " + atom.Text);
            button.GetComponentInChildren<Text>().color = Color.red;
            SceneController.Instance.Fail.Setup(button.gameObject, CurrentPlayer);
            InflictFail();
            return true;
        }
        if (!AtomManager.Instance.IsNextAtomValid(atom))
        {
            Debug.Log(who + " cannot say \"" + button.GetComponentInChildren<Text>().text + "\" now (next: " + AtomManager.Instance.GetNextAtomValidAsString(CurrentPlayer) + ")");
            return false;
        }
        EndTurn();
        button.SetAtom(null);
        string text = AtomManager.Instance.OnAtomChoosing(atom, CurrentPlayer);
        Debug.Log(who + " says: " + text);
        AddToActiveSentence(CurrentPlayer, text, this);
        return true;
    }

    public override void AddToActiveSentence(int playerIndex, string toAdd, NextTurnTypingListener typingListener)
    {
        Players[playerIndex].SentenceUI.AddText(toAdd, typingListener);
    }

    // The picked atom has been typed out.
    public void OnTypingFinished()
    {
        GameSentence sentence = AtomManager.Instance.CurrentSentences[CurrentPlayer];
        if (sentence.Position == GameSentence.Part.CONTINUED)
        {
            Continued[CurrentPlayer] = Done[CurrentPlayer] = true;
            Debug.Log(Players[CurrentPlayer].GentelmanId + " will go on next round");
        }
        if (sentence.IsFinished)
            OnGameSentenceFinished(CurrentPlayer);
        else
            NextTurn();
    }

    public override void OnGameSentenceFinished(int playerIndex)
    {
        Done[playerIndex] = true;
        Debug.Log(Players[playerIndex].GentelmanId + " finishes: " + AtomManager.Instance.CurrentSentences[playerIndex].String);
        NextTurn();
    }

    // The other player's turn, unless he is done; when both are done, the round is scored.
    private void NextTurn()
    {
        if (Done[0] && Done[1])
        {
            ScoreRound();
            return;
        }
        if (!Done[1 - CurrentPlayer])
        {
            CurrentPlayer = 1 - CurrentPlayer;
            SceneController.Instance.SwitchIndicators();
        }
        BeginTurn();
    }

    // Only a human player here runs out of time: not the computer, and the online battle's other side sends its own.
    public override void OnTimerDone()
    {
        if (IsHuman(CurrentPlayer))
            OnTimeOut(CurrentPlayer);
    }

    public void OnTimeOut(int player)
    {
        if (!WaitingForPick || player != CurrentPlayer)
            return;
        OnMove(player, "OnFail", player);
        EndTurn();
        Debug.Log(Players[CurrentPlayer].GentelmanId + " runs out of time");
        SceneController.Instance.Fail.SetupFromTimer(CurrentPlayer);
        InflictFail();
    }

    private void InflictFail()
    {
        Players[CurrentPlayer].SideNotifierUI.Show("Fail");
        SceneController.Instance.Fail.OnInflicting(FailPoints);
    }

    public override void OnFailFinished()
    {
        if (Players[CurrentPlayer].HP <= 0)
            OnGameFinished(1 - CurrentPlayer);
        else
            NextTurn();
    }

    public override void OnPassed(int playerIndex)
    {
        if (!WaitingForPick || playerIndex != CurrentPlayer)
            return;
        OnMove(playerIndex, "OnPass", playerIndex);
        EndTurn();
        Done[playerIndex] = true;
        Debug.Log(Players[playerIndex].GentelmanId + " passes");
        Players[playerIndex].SideNotifierUI.Show("Pass");
        NextTurn();
    }

    // Once a round: a new hand for the current player.
    public override void OnTeaDrinking()
    {
        if (WaitingForPick)
            DrinkTea(CurrentPlayer);
    }

    protected void DrinkTea(int player)
    {
        if (TeaDrunk[player])
            return;
        TeaDrunk[player] = true;
        Players[player].Cup.GetComponent<Image>().sprite = SceneController.Instance.EmptyCup;
        Players[player].SideNotifierUI.Show("Tea");
        DealHand(player);
        Debug.Log(Players[player].GentelmanId + " drinks tea: a new hand");
    }

    private void ScoreRound()
    {
        for (int i = 0; i < 2; i++)
        {
            Players[i].CardsUI.Show(false);
            Scores[i] = AtomManager.Instance.ComputeCurrentRoundScoreForPlayer(i);
        }
        Debug.Log("Round " + Round + " scores: " + Players[0].GentelmanId + " " + Scores[0] + ", " + Players[1].GentelmanId + " " + Scores[1]);
        InflictScores(0);
    }

    // Inflicts each score from player `from` on, on his opponent, one after the other; then the next round, or the end.
    private void InflictScores(int from)
    {
        for (int i = from; i < 2; i++)
        {
            if (Scores[i] > 0)
            {
                Players[1 - i].InflictPoints(Scores[i], new SentencePoints { Game = this, Player = i });
                return;
            }
        }
        if (!SuddenDeath && Players.All(p => p.HP <= 0))
        {
            SuddenDeath = true;
            if (RazerController.Instance)
                RazerController.Instance.OnSuddenDeath();
            NextRound();
        }
        else if (SuddenDeath && Scores[0] != Scores[1])
            OnGameFinished(Scores[1] > Scores[0] ? 1 : 0);
        else if (!SuddenDeath && Players.Any(p => p.HP <= 0))
            OnGameFinished();
        else
            StartCoroutine(NextRoundAfterMove());
    }

    // The next round begins once the move that ended this one (a pass's click) has been handled.
    IEnumerator NextRoundAfterMove()
    {
        yield return null;
        NextRound();
    }

    public override void OnGameSentencePointsInflicted(int playerIndex)
    {
        InflictScores(playerIndex + 1);
    }

    private class SentencePoints : IPointsInflictedListener
    {
        public GameController Game;
        public int Player;

        public void OnPointsInflicted()
        {
            Game.OnGameSentencePointsInflicted(Player);
        }
    }

    public override void OnGameFinished()
    {
        OnGameFinished(Players[1].HP > Players[0].HP ? 1 : 0);
    }

    private void OnGameFinished(int winner)
    {
        EndTurn();
        GameSettings.Instance.FinalWinner = winner == 0 ? WinLoseController.WinLoseFinalWinner.LEFT : WinLoseController.WinLoseFinalWinner.RIGHT;
        Debug.Log("Winner: " + Players[winner].GentelmanId);
        // The winner is the player's when he is played here (in a local battle, the first player's).
        if (RazerController.Instance)
            RazerController.Instance.OnFinish(IsHuman(winner) && (winner == 0 || !IsHuman(0)));
        if (GameSettings.Instance.GameType == GameSettings.EGameType.MULTIPLAYER)
        {
            GameSettings.Instance.UpdateMultiplayerWinLoseType();
            GameState.Instance.GetData().MultiScores.Add(GameSettings.Instance.MultiplayerWinLoseType == GameSettings.EMultiplayerWinLoseType.WIN ? 1 : 0);
            WasUpdateMultiplayerWinLoseType = true;
        }
        GameState.Instance.Save();
        StartCoroutine(End(winner));
    }

    IEnumerator End(int winner)
    {
        SceneController scene = SceneController.Instance;
        if (scene.Outro)
            yield return Say(scene.Outro.Sentences[scene.RoleIndexToPlayerIndex[0] == winner ? 0 : 1]);
        SoundManager.Instance.StopSceneAmbience();
        GameSettings.Instance.StartWithFadeIn = true;
        GameSettings.Instance.LoadScene("winlose");
    }
}
