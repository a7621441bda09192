/*
 * Runs one side of a two-player online battle at a time. The network view records what that side
 * sends in SentRPCs, and calls from the other side are injected by name through Feed, so one
 * side's output can be replayed into the other. Side resets the engine, gives the run a fresh
 * persistent data folder and a seed fixed by the role, loads the game scene and then feeds the
 * given calls in order. Until, Turn and FirstRound step frames until a state is reached, and Hand,
 * Id and Last turn hands and the last sent call into strings to compare.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using WinLose = GameSettings.EMultiplayerWinLoseType;

public class OnlineTests
{
    static GameController Game { get { return GameController.GCInstance; } }
    static List<(string methodName, PhotonTargets target, object[] parameters)> Sent { get { return SceneController.Instance.NetControllerPhotonView.SentRPCs; } }
    static readonly object[] None = new object[0];

    // Starts one side of the online battle ("master" or "slave"), `early`: with a handshake that comes while
    // the scene is still loading; then hands it the RPCs the other side sent.
    static void Side(string role, bool early, params (string name, object[] args)[] received)
    {
        Engine.Reset();
        // A new folder for each run means one test never reads another's saved game state; the
        // last test checks that GameState.json appears here.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ohsir-" + Guid.NewGuid());
        Resources.RootPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        // The seed depends only on the role name's length, so each role deals the same way on
        // every run.
        UnityEngine.Random.InitState(role.Length);
        Example.Host.Args = new[] { "online", role };
        Engine.LoadScene("game", () =>
        {
            Example.GameScene.Build();
            // With early set, the handshake arrives while the scene is still being built, before
            // the shared objects are added.
            if (early) GameObject.Find("NetController").GetComponent<OSNetViewController>().OnHandshake();
            Example.Common.Add();
        });
        Feed(received);
    }

    static void Feed(params (string name, object[] args)[] rpcs)
    {
        // Type.GetMethod finds a public method by name, so a misspelt name gives null and the
        // Invoke throws; the argument array must match that method's parameters.
        foreach (var (name, args) in rpcs) typeof(OSNetViewController).GetMethod(name).Invoke(OSNetViewController.Instance, args);
    }

    static void Until(Func<bool> done)
    {
        // Gives up after 3600 frames, and the assert then fails the test if the state was never
        // reached.
        for (int i = 0; i < 3600 && !done(); i++) Engine.Frame();
        Assert.True(done());
    }

    static void Turn(int player) { Until(() => Game.WaitingForPick && Game.GetCurrentPlayerIndex() == player); }
    /// <summary>
    /// A button without an atom reads as "-", so empty slots still hold their place in the joined
    /// string.
    /// </summary>
    static string Id(HandButton b) { return b.Atom ? b.Atom.ID : "-"; }
    static string[] Hand(int player) { return Game.Players[player].Hand.Select(Id).ToArray(); }
    /// <summary>
    /// String-array parameters are joined with commas and other parameters use their default text,
    /// so a pick reads "OnPick False 0" and a tea with no hand reads "OnTea " with a trailing
    /// space.
    /// </summary>
    static string Last() { return Sent.Last().methodName + " " + string.Join(" ", Sent.Last().parameters.Select(p => p is string[] a ? string.Join(",", a) : p)); }

    // The first round as this side sees it: roles, board, hands and the player to begin.
    static string FirstRound()
    {
        Until(() => Game.Round == 1 && Game.WaitingForPick);
        return string.Join(" ", SceneController.Instance.RoleIndexToPlayerIndex.Values) + " | " + string.Join(" ", Game.Board.Select(Id)) +
            " | " + string.Join(" ", Hand(0).Concat(Hand(1))) + " | " + Game.GetCurrentPlayerIndex();
    }

    [Fact]
    public void BothSidesEachFedWhatTheOtherSentReachTheSameFirstRound()
    {
        Side("master", false);
        // Before the handshake there is no game controller, which Unity's truth test reads as
        // false.
        Assert.True(!Game);
        Feed(("OnHandshake", None));
        Assert.IsType<MultiMasterGameController>(Game);
        string master = FirstRound();
        var sent = Sent.Select(r => (r.methodName, r.parameters)).ToArray();
        Assert.Equal(new[] { "OnHandshake", "OnSceneRoles", "OnDeal" }, sent.Select(r => r.methodName));

        // The slave gets exactly the master's three calls, so equal strings show that both sides
        // built the same roles, board, hands and first player.
        Side("slave", false, sent);
        Assert.IsType<MultiSlaveGameController>(Game);
        Assert.Equal(master, FirstRound());
    }

    [Fact]
    public void AHandshakeBeforeTheSceneIsReadyIsAnsweredOnceItIs()
    {
        Side("master", true);
        Assert.IsType<MultiMasterGameController>(Game);
        Assert.Equal(new[] { "OnHandshake", "OnSceneRoles" }, Sent.Select(r => r.methodName));
        Side("slave", true);
        // With both handshakes early, the slave's list holds exactly two handshakes and no roles
        // or deal.
        Assert.Equal(new[] { "OnHandshake", "OnHandshake" }, Sent.Select(r => r.methodName));
        Assert.True(SceneController.Instance.AreTwoPlayersInGame());
    }

    [Fact]
    public void MovesMadeHereAreSentAndTheOtherSidesAreAppliedByTheSameRules()
    {
        // The master's roles let the other side (the right gentleman) begin; its deal: "you" and "some dog" on the board.
        string[] deal = new[] { "YOU", "SOME_DOG" }.Concat(Enumerable.Repeat("", 10)).Concat(new[] { "MATE", "SIR", "THE_QUEEN", "IS_SILLY" }).ToArray();
        // The deal has 16 entries: the two board atoms, ten empty ones and four that end up in the
        // two hands.
        Side("slave", false, ("OnHandshake", None), ("OnSceneRoles", new object[] { 1, 0 }), ("OnDeal", new object[] { deal }));
        Turn(1);
        Engine.Click("Tea");
        Assert.Equal("OnTea ", Last());
        Assert.Equal(new[] { "THE_QUEEN", "IS_SILLY" }, Hand(1));
        int asked = Sent.Count;
        // Clicking a hand atom first sends nothing and starts no sentence; clicking the board's
        // "you" then sends a pick with index 0, the first board entry.
        Engine.Click("the Queen");
        Assert.Equal(asked, Sent.Count);
        Assert.Equal("", AtomManager.Instance.CurrentSentences[1].String);
        Engine.Click("you");
        Assert.Equal("OnPick False 0", Last());
        Turn(0);
        // The master's answer to the tea comes after the turn has passed: the new hand is still the drinker's.
        Feed(("OnTea", new object[] { new[] { "SATAN", "IS_DECEASED" } }));
        Assert.Equal(new[] { "MATE", "SIR" }, Hand(0));
        Assert.Equal(new[] { "SATAN", "IS_DECEASED" }, Hand(1));
        int sent = Sent.Count;
        // On the other side's turn, a click here changes nothing and sends nothing; the fed pick
        // with index 1 puts "some dog", the second board entry, into player 0's sentence.
        Engine.Click("some dog");
        Assert.Equal("", AtomManager.Instance.CurrentSentences[0].String);
        Feed(("OnPick", new object[] { false, 1 }));
        Assert.Equal("some dog", AtomManager.Instance.CurrentSentences[0].String);
        Assert.Equal(sent, Sent.Count);

        Turn(1);
        Engine.Click("Pass");
        Assert.Equal("OnPass 1", Last());
        Turn(0);
        // After 16 s of frames the turn is still waiting and player 0 has lost no HP.
        Engine.Run(16f);
        Assert.True(Game.WaitingForPick);
        Assert.Equal(30, Game.Players[0].HP);
        // With HP lowered to 3, a fed fail for player 0 ends the match with the right side as
        // final winner and a high score of 1.
        Game.Players[0].HP = 3;
        Feed(("OnFail", new object[] { 0 }));
        Until(() => GameSettings.Instance.FinalWinner == WinLoseController.WinLoseFinalWinner.RIGHT);
        Assert.Equal(WinLose.WIN, GameSettings.Instance.MultiplayerWinLoseType);
        Assert.Equal(1, GameState.Instance.UpdateCurrentMultiHighScore());
        // The other side leaving after the win still opens winlose but keeps the WIN result,
        // unlike the disconnect case in the last test.
        PhotonNetwork.room.playerCount = 1;
        Until(() => Engine.ActiveScene == "winlose");
        Assert.Equal(WinLose.WIN, GameSettings.Instance.MultiplayerWinLoseType);

        // The master deals the new hand the other side's player asks for with tea, and sends it.
        Side("master", true);
        Until(() => Game.WaitingForPick);
        // The first turn may belong to player 0 here; passing it brings the turn to player 1
        // either way.
        if (Game.GetCurrentPlayerIndex() == 0) Engine.Click("Pass");
        Turn(1);
        string[] hand = Hand(1);
        // As master, this side deals the new hand itself: the hand changes, the new hand is sent
        // as the OnTea argument, and the cup shows the empty sprite.
        Feed(("OnTea", new object[] { new string[0] }));
        Assert.NotEqual(hand, Hand(1));
        Assert.Equal("OnTea " + string.Join(",", Hand(1)), Last());
        Assert.Same(SceneController.Instance.EmptyCup, Game.Players[1].Cup.GetComponent<Image>().sprite);
    }

    [Fact]
    public void TheOtherSideLeavingClosesTheSceneToWinLose()
    {
        Side("slave", false);
        // One second of frames passes before the room drops to one player.
        Engine.Run(1f);
        PhotonNetwork.room.playerCount = 1;
        Until(() => Engine.ActiveScene == "winlose");
        Assert.True(GameSettings.Instance.WinLoseDisconnected);
        Assert.Equal(WinLose.DISCONNECTED, GameSettings.Instance.MultiplayerWinLoseType);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "GameState.json")));
    }
}
