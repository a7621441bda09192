/*
 * Drives the main menu as on a first start, by clicks on labels or paths and by keys sent through
 * the host, and checks which buttons and panels show, which scene and game settings a choice leads
 * to, and what is saved. Menu clears two private static flags by reflection so the splash and the
 * rising buttons replay, and it gives each test an empty save folder. After every click or key,
 * the engine runs 2 s so the button moves end before the next check.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    const string Start = "Single player|Multiplayer|Quit|Settings|Stats", Single = "Practice|Quick play|Story mode|Back";

    // The game's first start: no saved state; the splash, then the buttons rise.
    static void Menu()
    {
        Engine.Reset();
        foreach (var (type, field) in new[] { (typeof(MainMenuButtonPanel), "MenuLoaded"), (typeof(NewStartController), "SplashShown") })
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "ohsir-" + Guid.NewGuid());
        Resources.RootPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        // Scene changes started by the game go through the host loader, so the test can follow
        // them into game or newselection.
        Engine.SceneBuilder = Example.Host.Load;
        Example.Host.Args = new string[0];
        Example.Host.Load("mainmenu");
        Engine.Run(2f);
    }

    static void Click(string target) { Assert.True(Engine.Click(target), target); Engine.Run(2f); }
    static void Key(string key) { Assert.True(Example.Host.Apply("key " + key)); Engine.Run(2f); }
    static void Horizontal(string name) { Click("Canvas/MainMenuPanel/HorizontalButtons/" + name); }
    /// <summary>
    /// Find already skips inactive objects, so this is true only for a path that is shown.
    /// </summary>
    static bool Open(string path) { GameObject g = GameObject.Find(path); return g && g.activeInHierarchy; }

    // The texts of the shown buttons (the horizontal pair by name).
    static string Shown
    {
        // A button without a Text is listed by name, which is how the horizontal pair shows up.
        get { return string.Join("|", MainMenuButtonPanel.Get().Buttons.Where(b => b.gameObject.activeInHierarchy).Select(b => b.Text ? b.Text.text : b.name)); }
    }

    [Fact]
    public void StartSingleBackMultiLocalReachesTheSelectionScreen()
    {
        Menu();
        Assert.Equal(Start, Shown);
        Click("Single player");
        Assert.Equal(Single, Shown);
        Click("Back");
        Assert.Equal(Start, Shown);
        Click("Multiplayer");
        Assert.Equal("Local|Online|Back", Shown);
        Click("Local");
        // The confirm box that opens after Local is answered No.
        Click("No");
        Assert.Equal("newselection", Engine.ActiveScene);
        Assert.Equal(GameSettings.EGameType.LOCAL_MULTIPLAYER, GameSettings.Instance.GameType);
    }

    [Fact]
    public void EachStateShowsItsButtonsAndPanels()
    {
        Menu();
        Horizontal("Settings");
        Assert.Equal("Twitch|Settings|Credits|Back", Shown);
        Click("Settings");
        Assert.Equal("Back", Shown);
        Assert.True(Open("Canvas/SoundOptions"));
        Click("Back");
        Assert.False(Open("Canvas/SoundOptions"));
        Click("Twitch");
        Assert.Equal("Back", Shown);
        Click("Canvas/TwitchOptions/Toggle");
        Assert.Equal("On", GameObject.Find("Canvas/TwitchOptions/Toggle/Text").GetComponent<UnityEngine.UI.Text>().text);
        Click("Back");
        Assert.True(GameState.Instance.GetData().TwitchEnabled);
        // Leaving the Twitch panel saves the toggle both in memory and in GameState.json.
        Assert.Contains("\"TwitchEnabled\":true", File.ReadAllText(Path.Combine(Application.persistentDataPath, "GameState.json")));
        Click("Credits");
        Assert.Equal("Back", Shown);
        Assert.True(Open("Canvas/Credits"));
        Click("Back");
        Assert.False(Open("Canvas/Credits"));
        Click("Back");
        Assert.Equal(Start, Shown);

        Horizontal("Stats");
        Assert.Equal("Achievements|Leaderboards|Back", Shown);
        Click("Achievements");
        Assert.True(Open("Canvas/AchieveThat/Screen"));
        Click("Leaderboards");
        // Leaderboards leaves the stats buttons unchanged.
        Assert.Equal("Achievements|Leaderboards|Back", Shown);
        Click("Back");
        Click("Single player");
        Click("Practice");
        Assert.Equal("Basic|Advanced|Back", Shown);
        Click("Advanced");
        Assert.Equal("game", Engine.ActiveScene);
        Assert.IsType<TutorialGameController>(GameBaseController.Instance);
        Assert.True(GameSettings.Instance.IsTutorial());
        Assert.Equal(GameSettings.EGameType.SINGLEPLAYER, GameSettings.Instance.GameType);
    }

    [Fact]
    public void KeysAndEscapeGoBackALevelAndQuitAsksFirst()
    {
        Menu();
        Key("DownArrow");
        // The first arrow key puts the hand pointer on the top button.
        Assert.Same(MainMenuButtonPanel.Get().Buttons[0].gameObject, MainMenuHands.Instance.CurrentTargetObject);
        Key("Return");
        Assert.Equal(Single, Shown);
        // After Return, the first button of the new menu holds the selection.
        Assert.Same(MainMenuButtonPanel.Get().Buttons[0].gameObject, UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject);
        Key("Return");
        Assert.Equal("Basic|Advanced|Back", Shown);
        Key("Escape");
        Assert.Equal(Single, Shown);
        // Backspace goes back a level, just as Escape does.
        Key("Backspace");
        Assert.Equal(Start, Shown);

        Key("Escape");
        Assert.Equal("Do you really want to quit?", ConfirmBox.Get().Message.text);
        Assert.True(Open("Canvas/ConfirmBox"));
        Key("Escape");
        // Escape at the top level asks to quit, and a second Escape closes the box without
        // quitting.
        Assert.False(Open("Canvas/ConfirmBox"));
        Assert.Equal(Start, Shown);
        Click("Quit");
        Click("No");
        Assert.Equal(Start, Shown);
        Click("Quit");
        Click("Yes");
        Assert.True(Engine.QuitRequested);

        Application.platform = RuntimePlatform.Android;
        try
        {
            Menu();
            // On Android, Credits takes the place of Quit, yet Escape still asks to quit.
            Assert.Equal("Single player|Multiplayer|Credits|Settings|Stats", Shown);
            Key("Escape");
            Assert.True(Open("Canvas/ConfirmBox"));
        }
        finally { Application.platform = RuntimePlatform.LinuxPlayer; }
    }

    [Fact]
    public void TheFirstGameStartAsksForTheTutorialOnceAndAReturnOpensThePlayedModesMenu()
    {
        Menu();
        Click("Single player");
        Click("Quick play");
        Assert.Equal("Would you like to play the tutorial first?", ConfirmBox.Get().Message.text);
        Click("Yes");
        Assert.Equal("game", Engine.ActiveScene);
        Assert.IsType<TutorialGameController>(GameBaseController.Instance);
        Assert.True(GameSettings.Instance.IsTutorial());

        GameSettings.Instance.LoadScene("mainmenu");
        Engine.Run(2f);
        // Back in the menu, the single-player level opens because a single-player mode was just
        // played.
        Assert.Equal(Single, Shown);
        Click("Story mode");
        Assert.Equal("newselection", Engine.ActiveScene);
        // The tutorial question is not asked a second time: Story mode goes straight to selection.
        Assert.False(GameSettings.Instance.IsTutorial());
        Assert.Equal(GameSettings.ESinglePlayerGameType.STORY, GameSettings.Instance.SinglePlayerGameType);
    }

    [Fact]
    public void ClicksAreIgnoredWhileTheButtonsMove()
    {
        Menu();
        Engine.Click("Single player");
        Engine.Run(0.1f);
        Engine.Click("Multiplayer");
        Engine.Run(1f);
        // A click 0.1 s into the move is ignored.
        Assert.Equal(Single, Shown);
        Engine.Click("Back");
        Engine.Run(1f);
        // Back, clicked 1.1 s in, is ignored too because the buttons are still moving; it only
        // works after Click's 2 s wait.
        Assert.Equal(Single, Shown);
        Click("Back");
        Assert.Equal(Start, Shown);
    }
}
