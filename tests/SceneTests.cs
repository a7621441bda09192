/*
 * Starts the battle scene in different modes through the Game helper and checks the result of
 * scene setup: the two gentlemen and their UI, the mode's game controller, the intro and outro
 * dialogue, role assignment, tournament time in story mode and the side indicators. Game is public
 * because the navigation tests use it too. Every call starts from Engine.Reset with a fresh data
 * folder and its own seed.
 */
using System;
using System.IO;
using System.Linq;
using Corale.Colore.Core;
using Corale.Colore.Razer.Keyboard;
using UnityEngine;
using Xunit;
using Color = Corale.Colore.Core.Color;

public class SceneTests
{
    // Starts the battle scene as the selection screen would, the Razer controller running as from the menu.
    public static SceneController Game(string mode, string left = "John", string right = "Margaret", int storyRole = -1, int seed = 7)
    {
        Engine.Reset();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ohsir-" + Guid.NewGuid());
        Resources.RootPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        UnityEngine.Random.InitState(seed);
        // The shared objects are added and given a frame before GameSettings is used and the game
        // scene is loaded, with the mode and the two gentleman ids as host arguments.
        Example.Common.Add();
        Engine.Frame();
        GameSettings.Instance.SingleStoryModeRole = storyRole;
        Example.Host.Args = new[] { mode, left, right };
        Example.Host.Load("game");
        Engine.Frame();
        return SceneController.Instance;
    }

    [Fact]
    public void SetsUpBothGentlemenTheDialogueAndTheModesController()
    {
        foreach (var (mode, type) in new[] { ("single", typeof(SinglePlayerGameController)), ("local", typeof(MultiLocalGameController)) })
        {
            // The left gentleman keeps the id "John2" but gets the voice-over id "John", so the
            // two ids are checked separately.
            SceneController scene = Game(mode, "John2", "Margaret");
            PersonController[] players = scene.Players;
            Assert.Equal(new[] { "John2", "Margaret" }, players.Select(p => p.GentelmanId));
            Assert.Equal(new[] { "John", "Margaret" }, players.Select(p => p.VoiceOverID));
            Assert.Equal("Mrs Maggie", players[1].GentelmanNameUI.text);
            // The right player's hand, pass, tea, speech bubble and points spawn are matched by
            // scene path; the points spawn sits under the left bubble.
            Assert.Equal(new[] { "/InGameUI/RightCards/HandAndTea/Hand/Button", "/InGameUI/RightCards/HandAndTea/Hand/Button2",
                "/InGameUI/RightCards/Pass", "/InGameUI/RightCards/HandAndTea/Tea", "/InGameUI/SpeechBubbles/Right", "/InGameUI/SpeechBubbles/Left/Notifier" },
                new Component[] { players[1].Hand[0], players[1].Hand[1], players[1].Pass, players[1].CupButton, players[1].SentenceUI, players[1].PointsSpawn.transform }
                .Select(c => Engine.Path(c.gameObject)));
            // Players stand at x = -5 and x = 5 with indices 0 and 1; the controller class depends
            // on the mode and holds the scene's own Players array.
            Assert.Equal(new[] { -5f, 5f }, players.Select(p => p.transform.position.x));
            Assert.Equal(new[] { 0, 1 }, players.Select(p => p.Index));
            Assert.Equal(type, GameBaseController.Instance.GetType());
            Assert.Same(players, GameBaseController.Instance.Players);
            Assert.False(OSInputController.Instance.KeyboardNavigationEnabled);
            Assert.Equal(new Color(0.2f, 0.6f, 0.2f), Chroma.Instance.Keyboard[Key.O]);

            Assert.Equal(new[] { "I bought this parrot here not half an hour ago.", "A fine bird. It is resting.", "Resting? It is dead!" },
                scene.Intro.Sentences.Select(s => s.Text));
            // The intro's speakers go 0, 1, 0; outro sentences take an outer and an inner index.
            Assert.Equal(new[] { 0, 1, 0 }, scene.Intro.Sentences.Select(s => s.GentelmanIndex));
            Assert.Equal("OUTRO0_1", scene.Outro.Sentences[0][1].ID);
            Assert.Equal("No refunds on resting birds. Good day!", scene.Outro.Sentences[1][0].Text);
        }
    }

    [Fact]
    public void StoryModeKeepsItsRoleOtherwiseRolesAreDrawn()
    {
        // In story mode the given role is kept: role 0 goes to player 1 and role 1 to player 0.
        SceneController scene = Game("story", storyRole: 1);
        Assert.Equal(1, scene.RoleIndexToPlayerIndex[0]);
        Assert.Equal(0, scene.RoleIndexToPlayerIndex[1]);
        // Six single-mode runs with seeds 0 to 5 and the same story role must put role 0 on each
        // player at least once, with role 1 always on the other player, so the story role has no
        // effect outside story mode.
        var drawn = Enumerable.Range(0, 6).Select(seed => Game("single", storyRole: 1, seed: seed).RoleIndexToPlayerIndex).ToList();
        Assert.Equal(new[] { 0, 1 }, drawn.Select(r => r[0]).Distinct().OrderBy(r => r));
        Assert.All(drawn, r => Assert.Equal(1 - r[0], r[1]));
    }

    [Fact]
    public void StoryModeCountsTournamentTimeOnlyWhileNotPaused()
    {
        Game("story");
        Engine.Run(1f);
        Func<float> time = () => GameState.Instance.GetData().GentelmanTournamentTime["John"];
        // One second of frames adds about one second of time, with 0.05 s allowed for frame steps.
        Assert.InRange(time(), 1f, 1.05f);
        // Holding Escape for one frame pauses the game; two more seconds then add nothing.
        Input.SetKey(KeyCode.Escape, true);
        Engine.Frame();
        Input.SetKey(KeyCode.Escape, false);
        float paused = time();
        Engine.Run(2f);
        Assert.Equal(paused, time());

        Game("single");
        Engine.Run(1f);
        // Outside story mode no tournament time is recorded at all.
        Assert.Empty(GameState.Instance.GetData().GentelmanTournamentTime);
    }

    [Fact]
    public void IndicatorsStartAndSwitchWithTheRazerSideArrow()
    {
        SceneController scene = Game("local");
        Keyboard kb = Chroma.Instance.Keyboard;
        Assert.All(scene.Indicators, i => Assert.False(i.gameObject.activeSelf));
        // Starting with player 1 shows only that player's indicator and lights the keyboard's
        // Right arrow white and Left black; switching swaps both.
        scene.StartIndicators(1);
        Assert.Equal(new[] { false, true }, scene.Indicators.Select(i => i.gameObject.activeSelf));
        Assert.Equal(new[] { Color.Black, Color.White }, new[] { kb[Key.Left], kb[Key.Right] });
        scene.SwitchIndicators();
        Assert.Equal(new[] { true, false }, scene.Indicators.Select(i => i.gameObject.activeSelf));
        Assert.Equal(new[] { Color.White, Color.Black }, new[] { kb[Key.Left], kb[Key.Right] });
    }
}
