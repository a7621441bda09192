/*
 * Plays battles in the game scene by stepping the engine, clicking buttons by their label and
 * rigging board, hands and sentences directly, then checks turns, rounds, hit points, the timer,
 * light colors, logged speech and the final winner. Every helper works on the
 * GameController.GCInstance and AtomManager.Instance singletons of the scene built by SceneTests'
 * Game. Turn waits until a pick is awaited. Put then leaves only the wanted atoms to click, and
 * Said feeds atoms straight into a sentence. Players start at 30 hit points unless a test lowers
 * them.
 */
using System;
using System.IO;
using System.Linq;
using Corale.Colore.Core;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static SceneTests;
using Color = Corale.Colore.Core.Color;

public class BattleTests
{
    static GameController Game { get { return GameController.GCInstance; } }
    static AtomManager Atoms { get { return AtomManager.Instance; } }

    /// <summary>
    /// Steps one frame per simulated 1/60 s until done holds, giving up after `seconds` (1800
    /// frames at the default 30). The closing assert turns a timeout into a test failure instead of
    /// letting the test go on.
    /// </summary>
    static void Until(Func<bool> done, float seconds = 30f)
    {
        for (float t = 0; !done() && t < seconds; t += 1f / 60f) Engine.Frame();
        Assert.True(done());
    }

    // The next pick awaited (by `player` when given; the other passes meanwhile); gives whose it is.
    static int Turn(int player = -1)
    {
        // The predicate runs before every frame. While another player than the wanted one is
        // picking, it clicks Pass, so play moves on in the following frames. With player -1,
        // whoever is picking is accepted.
        Until(() => { if (Game.WaitingForPick && player >= 0 && Game.GetCurrentPlayerIndex() != player) Engine.Click("Pass"); return Game.WaitingForPick && (player < 0 || Game.GetCurrentPlayerIndex() == player); });
        return Game.GetCurrentPlayerIndex();
    }

    // Only these atoms on the board; both hands empty.
    static void Put(params string[] ids)
    {
        // Slots past the given ids are emptied: Put("MATE") leaves only slot 0 filled. The hands
        // are cleared too, so the board buttons are the only atoms a click can reach.
        for (int i = 0; i < Game.Board.Length; i++) Game.Board[i].SetAtom(i < ids.Length ? Atoms.Atoms[ids[i]] : null);
        foreach (PersonController p in Game.Players) foreach (HandButton h in p.Hand) h.SetAtom(null);
    }

    static void Said(int player, params string[] ids)
    {
        // Goes through OnAtomChoosing directly, with no click and no validity check, to set up a
        // sentence already in progress.
        foreach (string id in ids) Atoms.OnAtomChoosing(Atoms.Atoms[id], player);
    }

    static void Escape()
    {
        // Escape is held for one frame and released for one frame, so the game sees exactly one
        // press; the tests use it to pause and to resume.
        Input.SetKey(KeyCode.Escape, true); Engine.Frame(); Input.SetKey(KeyCode.Escape, false); Engine.Frame();
    }

    [Fact]
    public void ABattlePlayedByClicksEndsInTheWinLoseSceneWithTheFinalWinner()
    {
        SceneController scene = Game("local");
        PersonController[] players = scene.Players;
        // At 8 hit points, a few finished insults end the battle well within the 600-step cap.
        foreach (PersonController p in players) p.HP = 8;
        var log = new StringWriter();
        TextWriter was = Console.Out;
        // Spoken intro and outro lines reach the console, so it is captured and restored in
        // finally, even when an assert throws.
        Console.SetOut(log);
        try
        {
            for (int step = 0; step < 600 && Engine.ActiveScene == "game"; step++)
            {
                Engine.Run(0.5f);
                // !Game uses the engine's bool conversion, which is false while the controller is
                // missing or destroyed, for example during a scene change.
                if (!Game || !Game.WaitingForPick) continue;
                HandButton[] valid = UnityEngine.Object.FindObjectsOfType<HandButton>().Where(b => b.Atom && Atoms.IsNextAtomValid(b.Atom)).ToArray();
                // A finisher is preferred so that a sentence completes and scores; otherwise any
                // valid atom is taken, and Pass is clicked when none is valid.
                HandButton pick = valid.FirstOrDefault(b => b.Atom.IsFinisher()) ?? valid.FirstOrDefault();
                Assert.True(Engine.Click(pick ? pick.GetComponentInChildren<Text>().text : "Pass"));
            }
        }
        finally { Console.SetOut(was); }
        Assert.Equal("winlose", Engine.ActiveScene);
        // The winner is whoever kept hit points, and the loser must be at exactly 0.
        int winner = players[0].HP > 0 ? 0 : 1;
        Assert.Equal(0, players[1 - winner].HP);
        Assert.Equal(winner == 0 ? WinLoseController.WinLoseFinalWinner.LEFT : WinLoseController.WinLoseFinalWinner.RIGHT, GameSettings.Instance.FinalWinner);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "GameState.json")));
        // The outro set follows roles: if role 0 maps to the winner, set 0 is used, otherwise set
        // 1. The intro line must also have been logged.
        Assert.Contains(scene.Outro.Sentences[scene.RoleIndexToPlayerIndex[0] == winner ? 0 : 1][0].Text, log.ToString());
        Assert.Contains(scene.Intro.Sentences[2].Text, log.ToString());
    }

    [Fact]
    public void TheComputerPicksAFinisherFirstThenAnyValidAtomOrPasses()
    {
        // In single-player mode, player 1 is the computer, which picks on its own during
        // Engine.Run.
        Game("single");
        Turn(1);
        Said(1, "YOU", "IS_SILLY");
        Put("AND", "MATE");
        Engine.Run(1.5f);
        // With AND and MATE on offer after "you are silly", the computer takes the finisher MATE.
        Assert.Equal("you are silly mate!", Atoms.CurrentSentences[1].String);

        Turn(1);
        Put("MATE", "SOME_DOG");
        Engine.Run(1.5f);
        // MATE is refused at a sentence start, so the computer falls back to SOME_DOG.
        Assert.Equal("some dog", Atoms.CurrentSentences[1].String);
        Turn(1);
        int round = Game.Round;
        Put("MATE");
        // With only MATE left, no atom is valid, so the computer passes and the round advances.
        Engine.Run(1.1f);
        Assert.Equal(round + 1, Game.Round);
    }

    [Fact]
    public void FailsFromTheTimerAndFromAFailPickHurtTheOneWhoFailedButNotWhilePaused()
    {
        SceneController scene = Game("local");
        int p = Turn();
        // Pausing freezes the timer, so it still shows 15 after 20 seconds.
        Escape();
        Engine.Run(20f);
        Assert.Equal("15", Timer.Instance.Text.text);
        Escape();
        Engine.Run(12.1f);
        // After resuming, 12.1 s take 15 down to 3, and the keyboard shows the warning colors.
        Assert.Equal("3", Timer.Instance.Text.text);
        Assert.Equal(new[] { Color.Red, Color.Black }, new[] { Chroma.Instance.Keyboard[1, 4], Chroma.Instance.Keyboard[1, 5] });
        Engine.Run(4f);
        // Running out of time costs the picker 3 points (30 to 27), and the turn passes to the
        // other player.
        Assert.Equal(27, scene.Players[p].HP);
        Assert.Equal(1 - p, Turn());

        Put("BLA_BLA", "SOME_DOG");
        // This label belongs to BLA_BLA, the fail atom; its text turns red until the fail
        // resolves.
        Engine.Click("eey ... uhnn...");
        Text failText = Game.Board[0].GetComponentInChildren<Text>();
        Assert.Equal(UnityEngine.Color.red, failText.color);
        Engine.Run(1.1f);
        // The fail costs its picker 3 points as well, so both players now stand at 27, and the
        // turn goes back to p.
        Assert.Equal(new[] { 27, 27 }, scene.Players.Select(x => x.HP));
        Assert.False(Game.Board[0].gameObject.activeSelf);
        Assert.Equal(UnityEngine.Color.white, failText.color);
        Assert.Equal(p, Turn());
    }

    [Fact]
    public void AnInvalidPickIsRefusedTeaComesOnceARoundAPassEndsThePlayersPart()
    {
        SceneController scene = Game("local");
        int p = Turn();
        PersonController player = scene.Players[p];
        Put("MATE", "SOME_DOG");
        // MATE cannot open a sentence: the click is taken, but the atom stays on the board, the
        // pick is still awaited and the sentence stays empty.
        Assert.True(Engine.Click("mate!"));
        Assert.True(Game.Board[0].gameObject.activeSelf && Game.WaitingForPick);
        Assert.Equal("", Atoms.CurrentSentences[p].String);

        Engine.Click("Tea");
        Atom[] dealt = player.Hand.Select(h => h.Atom).ToArray();
        // Tea deals a full hand and leaves the cup empty; drinking again in the same round deals
        // nothing new.
        Assert.All(dealt, a => Assert.True(a));
        Assert.Same(scene.EmptyCup, player.Cup.GetComponent<Image>().sprite);
        Game.OnTeaDrinking();
        Assert.Equal(dealt, player.Hand.Select(h => h.Atom));

        Engine.Click("Pass");
        Assert.Equal(1 - p, Turn());
        Put("SOME_DOG");
        Engine.Click("some dog");
        Assert.Equal(1 - p, Turn());
        Engine.Click("Pass");
        int first = Turn();
        Assert.Equal(2, Game.Round);
        // Both players passing ends the round. Round 2 refills the cup, and tea then deals a fresh
        // hand.
        Assert.Same(scene.FullCup, player.Cup.GetComponent<Image>().sprite);
        Engine.Click("Pass");
        Assert.Equal(1 - first, Turn());
        Turn(p);
        Engine.Click("Tea");
        Assert.NotEqual(dealt, player.Hand.Select(h => h.Atom));
    }

    [Fact]
    public void AContinuationKeepsTheSentenceAndFinishedInsultsHitTheOpponent()
    {
        SceneController scene = Game("local");
        int p = Turn(), q = 1 - p;
        Said(p, "YOU", "IS_SILLY");
        Put("CONTINUATION");
        // "(…)" is the continuation, which carries the sentence into the next round.
        Engine.Click("(…)");
        Turn(q);
        Said(q, "SATAN", "IS_DECEASED");
        Put("MATE");
        Engine.Click("mate!");
        Engine.Run(0.5f);
        int score = Atoms.ComputeCurrentRoundScoreForPlayer(q);
        Assert.True(score > 0);
        // The finished insult of q costs p exactly the score that q's round computes.
        Assert.Equal(new[] { 30 - score, 30 }, new[] { scene.Players[p].HP, scene.Players[q].HP });

        Turn(p);
        Assert.Equal(2, Game.Round);
        Assert.Equal("you are silly (…)", Atoms.CurrentSentences[p].String);
        // The stored sentence keeps all its atoms across the round, while the player's sentence
        // display shows only the continuation.
        Assert.Equal("(…)", scene.Players[p].SentenceUI.Text.text);
        Assert.Equal("", Atoms.CurrentSentences[q].String);
        Put("SIR");
        Engine.Click("sir!");
        Engine.Run(0.5f);
        score = Atoms.ComputeCurrentRoundScoreForPlayer(p);
        Assert.True(score > 0);
        Assert.Equal(30 - score, scene.Players[q].HP);
    }

    [Fact]
    public void ARoundLeavingBothAtZeroHPIsSuddenDeathWhereTheFirstToTakePointsLoses()
    {
        SceneController scene = Game("local");
        foreach (PersonController x in scene.Players) x.HP = 1;
        int p = Turn(), q = 1 - p;
        Said(p, "YOU", "IS_SILLY");
        Put("MATE");
        Engine.Click("mate!");
        Turn(q);
        Said(q, "SATAN", "IS_DECEASED");
        Put("MATE");
        Engine.Click("mate!");
        Turn();
        // Both finished insults take both players to 0, and round 2 is played as sudden death.
        Assert.Equal(new[] { 2, 0, 0 }, new[] { Game.Round, scene.Players[0].HP, scene.Players[1].HP });
        Assert.Contains(Chroma.Instance.Headset.Color, new[] { Color.Orange, Color.Black });

        // The first to take points loses: here the one who passes against a finished insult.
        Said(q, "YOU", "IS_SILLY");
        Put("MATE");
        Engine.Click("mate!");
        Turn(p);
        Engine.Click("Pass");
        Until(() => Engine.ActiveScene == "winlose");
        // The player who passed against a finished insult took points and lost, so q is the final
        // winner.
        Assert.Equal(q == 0 ? WinLoseController.WinLoseFinalWinner.LEFT : WinLoseController.WinLoseFinalWinner.RIGHT, GameSettings.Instance.FinalWinner);
    }
}
