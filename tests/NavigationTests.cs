/*
 * Drives the game's menus and battle UI through Example.Host.Apply with keyboard and pad lines,
 * then checks what the event system has selected and what a press did. Each test starts from
 * Engine.Reset, building either a small screen from Screen and Add or a real scene from Load or
 * SceneTests.Game, so no selection or input state carries from one test to the next. The tests
 * cover arrow walks that skip buttons, a confirm box, which player's pad counts in a battle,
 * slider steps, the selection wheel and how escape-like inputs are marked.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class NavigationTests
{
    /// <summary>
    /// Every input helper fails the test at once when Apply returns false, so a line the host
    /// cannot take never passes silently.
    /// </summary>
    static void Key(string key) { Assert.True(Example.Host.Apply("key " + key)); }
    static void Pad(string line) { Assert.True(Example.Host.Apply("pad " + line)); }
    /// <summary>
    /// The axis is set and then set back to 0 in the same call, so each call is one push and
    /// release; Stick(1, "Vertical", -1) sends "pad 1 Vertical -1" and then "pad 1 Vertical 0".
    /// </summary>
    static void Stick(int player, string axis, int value) { Pad(player + " " + axis + " " + value); Pad(player + " " + axis + " 0"); }
    /// <summary>
    /// Uses Unity's object truth test, so a destroyed selection reads as null, the same as no
    /// selection.
    /// </summary>
    static string Selected { get { GameObject g = EventSystem.current.currentSelectedGameObject; return g ? g.name : null; } }

    /// <summary>
    /// Creates one GameObject per call; a null parent leaves it at the scene root, and the position
    /// is local, so children of a row or a box are placed relative to their parent.
    /// </summary>
    static T Add<T>(string name, float x, float y, Transform parent = null) where T : Component
    {
        T c = new GameObject(name).AddComponent<T>();
        c.transform.SetParent(parent);
        c.transform.localPosition = new Vector3(x, y);
        return c;
    }

    // A scene of the test's objects, an event system and the input controller.
    static void Screen(Action build)
    {
        Engine.Reset();
        // The test's own objects are built first, and only then are the event system and the
        // shared objects added to the same scene.
        Engine.LoadScene("nav", () => { build(); new GameObject("EventSystem", typeof(EventSystem)); Example.Common.Add(); });
        Engine.Frame();
    }

    static void Load(string scene)
    {
        Engine.Reset();
        // Resources are read from a folder next to the test binaries.
        Resources.RootPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        Example.Host.Load(scene);
        Engine.Run(0.2f);
    }

    [Fact]
    public void KeysWalkTheSelectionAndReturnPressesTheButton()
    {
        Load("testgrammar");
        Key("DownArrow");
        // The first DownArrow from no selection lands on CalculatePoints and the second on an atom
        // under Objects; the expected sentence is read from that atom's own label, not from a
        // fixed string.
        Assert.Equal("CalculatePoints", Selected);
        Key("DownArrow");
        GameObject atom = EventSystem.current.currentSelectedGameObject;
        Assert.Equal("Objects", atom.transform.parent.name);
        Key("Return");
        Assert.Equal(atom.GetComponentInChildren<Text>().text, TestGrammarController.TestInstance.Sentence.text);
    }

    [Fact]
    public void TheWalkSkipsWhatCannotBeSelectedAndStaysInAnOpenConfirmBox()
    {
        Button a = null, b = null, c = null;
        ConfirmBox box = null;
        Screen(() =>
        {
            // The slider sits above A, but the first DownArrow still lands on A; B is made
            // non-interactable while explicit navigation links A to B to C, so the walk must jump
            // from A straight to C.
            Add<Slider>("Slider", 0, 300);
            a = Add<Button>("A", 0, 200); b = Add<Button>("B", 0, 100); c = Add<Button>("C", 0, 0);
            b.interactable = false;
            a.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnDown = b };
            b.navigation = new Navigation { mode = Navigation.Mode.Explicit, selectOnDown = c };
            CanvasController canvas = Add<CanvasController>("Canvas", 0, 0);
            // The box is registered on the canvas controller and hidden before the scene starts;
            // Show makes it active later.
            box = canvas.ConfirmBox = Add<ConfirmBox>("ConfirmBox", 0, -100, canvas.transform);
            box.Message = Add<Text>("Message", 0, 0, box.transform);
            box.AcceptButton = Add<Button>("Yes", -50, 0, box.transform);
            box.DeclineButton = Add<Button>("No", 50, 0, box.transform);
            box.gameObject.SetActive(false);
        });
        Key("DownArrow");
        Assert.Equal("A", Selected);
        Key("DownArrow");
        Assert.Equal("C", Selected);

        bool? answer = null;
        box.Show("Sure?", () => answer = true, () => answer = false);
        Engine.Frame();
        // With the box open nothing is selected; UpArrow enters it at Yes, RightArrow moves to No,
        // and LeftArrow followed by UpArrow leaves the selection on Yes, inside the box.
        Assert.Null(Selected);
        Key("UpArrow");
        Assert.Equal("Yes", Selected);
        Key("RightArrow");
        Assert.Equal("No", Selected);
        Key("LeftArrow");
        Key("UpArrow");
        Assert.Equal("Yes", Selected);
        Key("RightArrow");
        // No is selected when Return is pressed, so the decline callback sets answer to false and
        // the box closes.
        Key("Return");
        Assert.False(answer);
        Assert.False(box.gameObject.activeSelf);
    }

    [Fact]
    public void InABattleOnlyTheCurrentPlayersPadCountsNotWhileVoiceOverPlaysAndPausedOnlyInThePauseMenu()
    {
        SceneTests.Game("local");
        Engine.Run(7f);
        // Players are 0 and 1, so 1 - current is the other player.
        int current = GameBaseController.Instance.GetCurrentPlayerIndex(), other = 1 - current;
        // In a battle the keyboard arrow and the other player's stick select nothing; only the
        // current player's stick does.
        Key("DownArrow");
        Assert.Null(Selected);
        Stick(other, "Vertical", -1);
        Assert.Null(Selected);
        Stick(current, "Vertical", -1);
        Assert.NotNull(Selected);

        int presses = 0;
        Button probe = Add<Button>("Probe", 0, 0);
        probe.onClick.AddListener(() => presses++);
        probe.Select();
        VOPlayer vo = Add<VOPlayer>("VOPlayer", 0, 0);
        vo.Audio = vo.gameObject.AddComponent<AudioSource>();
        // 500 samples at 1000 Hz make a 0.5 s clip, which matches the 0.5 s run further on; while
        // the clip plays, the current player's Submit does not press the probe.
        vo.Audio.clip = AudioClip.Create("Line", 500, 1, 1000, false);
        vo.Audio.Play();
        Pad(current + " Submit");
        Assert.Equal(0, presses);
        Engine.Run(0.5f);
        // After the clip ends, neither the other player's Submit nor the keyboard Return presses
        // the probe; only the current player's Submit does.
        Pad(other + " Submit");
        Key("Return");
        Assert.Equal(0, presses);
        Pad(current + " Submit");
        Assert.Equal(1, presses);

        Transform menu = new GameObject("InGameMenu").transform;
        Add<Button>("Resume", 0, 500, menu);
        Add<Button>("Leave", 0, 450, menu);
        // Escape pauses the game; in the pause menu either player's stick moves the selection, and
        // a third push, starting from Leave, comes back round to Resume.
        Key("Escape");
        Assert.True(GameBaseController.Instance.Paused);
        Assert.Null(Selected);
        Stick(other, "Vertical", -1);
        Assert.Equal("Resume", Selected);
        Stick(other, "Vertical", -1);
        Assert.Equal("Leave", Selected);
        Stick(current, "Vertical", -1);
        Assert.Equal("Resume", Selected);
    }

    [Fact]
    public void LeftAndRightMoveASelectedSliderByATenth()
    {
        Slider slider = null;
        Screen(() =>
        {
            MainMenuSlider row = Add<MainMenuSlider>("Music", 0, 0);
            row.Button = Add<Button>("Volume", 0, 0, row.transform);
            slider = row.Slider = Add<Slider>("Slider", 100, 0, row.transform);
        });
        // DownArrow selects the row, and Return moves the selection onto its slider.
        Key("DownArrow");
        Key("Return");
        Assert.Equal("Slider", Selected);
        // A Slider starts at 0 in a 0 to 1 range, so three right steps and one left step of a
        // tenth give 0 + 0.3 - 0.1 = 0.2, compared to four decimals because of float rounding.
        foreach (string key in new[] { "RightArrow", "RightArrow", "RightArrow", "LeftArrow" }) Key(key);
        Assert.Equal(0.2f, slider.value, 4);
        Key("Return");
        Assert.Equal("Volume", Selected);
        Key("Return");
        // After the next Return, three left steps from 0.2 would reach -0.1, but the value stops
        // at 0 and Volume stays selected.
        foreach (string key in new[] { "LeftArrow", "LeftArrow", "LeftArrow" }) Key(key);
        Assert.Equal(0f, slider.value);
        Assert.Equal("Volume", Selected);
    }

    [Fact]
    public void LeftAndRightTurnTheWheelInfoOpensTheGentlemanInFrontNextPressesTheArrow()
    {
        Load("newselection");
        SelectionWheeler wheel = SelectionWheeler.Instance;
        // Every read first asserts that the event system's selection is the front gentleman's
        // SelectionButton, so the wheel and the selection have to agree at each step.
        Func<string> front = () => { Assert.Same(wheel.GetSelected().SelectionButton.gameObject, EventSystem.current.currentSelectedGameObject); return wheel.GetSelected().name; };
        Key("DownArrow");
        // DownArrow selects the front gentleman and sets the frame's input-controller flag; after
        // that, each arrow press brings a different gentleman to the front.
        Assert.Equal("John", front());
        Assert.True(SelectionFrame.Instance.IsSelectedByInputController);
        Key("RightArrow");
        Assert.Equal("Margaret", front());
        Key("LeftArrow");
        Key("LeftArrow");
        Assert.Equal("PostalDude", front());

        // Info from pad 0 opens the info state; in that state RightArrow no longer turns the
        // wheel, and Info and Next from pad 1 leave the state unchanged.
        Pad("0 Info");
        Assert.Equal(NewSelectionController.SelectionState.INFO_GENTELMAN, NewSelectionController.Instance.State);
        Key("RightArrow");
        Assert.Equal("PostalDude", front());
        Pad("1 Info");
        Pad("1 Next");
        Assert.Equal(NewSelectionController.SelectionState.INFO_GENTELMAN, NewSelectionController.Instance.State);
        // A second Info from pad 0, followed by 0.5 s of frames, lets Next and Previous from pad 0
        // turn the wheel again.
        Pad("0 Info");
        Engine.Run(0.5f);
        Pad("0 Next");
        Assert.Equal("John", front());
        Pad("0 Previous");
        Assert.Equal("PostalDude", front());
    }

    [Fact]
    public void EscapeBackspaceBackAndCancelMarkAnEscapeOncePerFrameButNotInAFocusedField()
    {
        InputField field = null;
        Screen(() => field = Add<InputField>("Name", 0, 0));
        OSInputController input = OSInputController.Instance;
        // Holding Backspace marks an escape; after UpdateEscape, the same frame reports no cancel.
        Input.SetKey(KeyCode.Backspace, true);
        Assert.True(input.IsEscape());
        input.UpdateEscape();
        Assert.False(input.IsCancel());
        Engine.Frame();
        Input.SetKey(KeyCode.Backspace, false);
        // On the next frame, Back from pad 1 marks an escape; a later Cancel from pad 0 in that
        // frame counts as a cancel but not as a second escape.
        Pad("1 Back");
        Assert.True(input.IsEscape());
        Pad("0 Cancel");
        Assert.False(input.IsEscape());
        Assert.True(input.IsCancel());

        // With the input field selected and focused, even a held Escape key is not an escape.
        field.Select();
        field.isFocused = true;
        Input.SetKey(KeyCode.Escape, true);
        Assert.False(input.IsEscape());
    }
}
