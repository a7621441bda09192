/*
 * Checks the LED colours RazerController sets through the Corale.Colore Chroma devices: the menu
 * colours once the scene starts, the battle's HP and clock bars, and the pulse when a battle
 * finishes. Light starts a fresh scene with one controller and runs a frame. Leds reads a run of
 * LEDs through a lookup function and gives one letter per LED, so a whole row is compared as one
 * string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Corale.Colore.Core;
using Corale.Colore.Razer.Keyboard;
using UnityEngine;
using Xunit;
using Color = Corale.Colore.Core.Color;

public class RazerTests
{
    /// <summary>
    /// A single shared Chroma instance, so a test that swaps out a device must put it back.
    /// </summary>
    static readonly IChroma Devices = Chroma.Instance;

    static RazerController Light()
    {
        Engine.Reset();
        RazerController rc = null;
        Engine.LoadScene("razer", () => rc = new GameObject("RazerController").AddComponent<RazerController>());
        Engine.Frame();
        return rc;
    }

    // One letter a LED: Green, Red, White, blacK, Purple, Orange.
    static string Leds(int count, Func<int, Color> at)
    {
        var names = new Dictionary<Color, char> { [Color.Green] = 'G', [Color.Red] = 'R', [Color.White] = 'W', [Color.Black] = 'K', [Color.Purple] = 'P', [Color.Orange] = 'O' };
        // A colour that is not in the table becomes '?', so an unexpected colour makes the
        // comparison fail instead of throwing.
        return string.Concat(Enumerable.Range(0, count).Select(i => names.TryGetValue(at(i), out char c) ? c : '?'));
    }

    [Fact]
    public void LightsTheMenuThenTheBattlesHPAndClock()
    {
        RazerController rc = Light();
        Keyboard kb = Devices.Keyboard;
        Assert.True(Devices.Initialized);
        Assert.Equal("PPPPPPPPPPPP", Leds(12, i => kb[0, 3 + i]));
        Assert.Equal("OOOOORR", Leds(7, i => kb[new[] { Key.O, Key.H, Key.S, Key.I, Key.R, Key.B, Key.OemComma }[i]]));
        Assert.Equal("PPPPPPP", Leds(7, i => Devices.Mouse[i, 3]));
        Assert.Equal(Color.Purple, Devices.Mousepad[7]);
        Assert.Equal(Color.Purple, Devices.Headset.Color);

        // BattleStart takes a Unity colour; pure blue arrives as the Colore colour (0, 0, 1).
        rc.BattleStart(UnityEngine.Color.blue);
        Color blue = new Color(0f, 0f, 1f);
        Assert.Equal(blue, kb[Key.O]);
        Assert.Equal(blue, Devices.Headset.Color);
        Assert.Equal(blue, Devices.Keypad.Color);
        // With HP 0.5 for the true side and a clock of 3, the first keyboard row reads three
        // green, three red, six green, and the second row lights three of its eleven keys red.
        rc.OnHPChange(true, 0.5f);
        rc.OnClockUpdate(3);
        Assert.Equal("GGGRRRGGGGGG", Leds(12, i => kb[0, 3 + i]));
        Assert.Equal("RRRKKKKKKKK", Leds(11, i => kb[1, 2 + i]));
        // The mouse columns are read with the row index running from 7 down to 1.
        Assert.Equal("GGGGRRR", Leds(7, i => Devices.Mouse[7 - i, 0]));
        Assert.Equal("GGGGGGG", Leds(7, i => Devices.Mouse[7 - i, 6]));
        Assert.Equal("RKKKK", Leds(5, i => Devices.Mouse[8, 1 + i]));
        Assert.Equal("GGGGGRKKKKGGRRR", Leds(15, i => Devices.Mousepad[i]));
        Engine.Quit();
        // Engine.Quit leaves the Chroma devices uninitialised.
        Assert.False(Devices.Initialized);
    }

    [Fact]
    public void ClockCapsAtTenKeysAndHPAndClockChangeOnlyInBattle()
    {
        RazerController rc = Light();
        Keyboard kb = Devices.Keyboard;
        // Before BattleStart, HP and clock calls leave the purple menu lights as they are.
        rc.OnHPChange(true, 0);
        rc.OnClockUpdate(2);
        Assert.Equal("PPPPPPPPPPPP", Leds(12, i => kb[0, 3 + i]));
        Assert.Equal("PPPPPPPPPPP", Leds(11, i => kb[1, 2 + i]));

        rc.BattleStart(UnityEngine.Color.blue);
        // A clock of 12 lights only ten of the eleven keys, so the last stays black; mousepad LEDs
        // 5 to 9 read three white and two black.
        rc.OnClockUpdate(12);
        Assert.Equal("WWWWWWWWWWK", Leds(11, i => kb[1, 2 + i]));
        Assert.Equal("WWWKK", Leds(5, i => Devices.Mousepad[5 + i]));

        // After OnFinish the clock row keeps its ten white keys even though a clock of 2 is sent,
        // while the first row reads all green.
        rc.OnFinish(true);
        rc.OnHPChange(false, 0);
        rc.OnClockUpdate(2);
        Assert.Equal("GGGGGGGGGGGG", Leds(12, i => kb[0, 3 + i]));
        Assert.Equal("WWWWWWWWWWK", Leds(11, i => kb[1, 2 + i]));
    }

    [Fact]
    public void AMousepadWithoutAMouseStillLightsTheMenuAndBattle()
    {
        Chroma chroma = (Chroma)Devices;
        Mouse mouse = chroma.Mouse;
        // The mouse is removed for this test only and restored in finally, because the Chroma
        // instance is shared with the other tests.
        chroma.Mouse = null;
        try
        {
            RazerController rc = Light();
            Assert.Equal("PPPPPPPPPPPP", Leds(12, i => Devices.Keyboard[0, 3 + i]));
            Assert.Equal(Color.Purple, Devices.Mousepad[7]);
            rc.BattleStart(UnityEngine.Color.blue);
            rc.OnHPChange(true, 0.5f);
            Assert.Equal("GGGRRRGGGGGG", Leds(12, i => Devices.Keyboard[0, 3 + i]));
            // Without a mouse the mousepad still shows the HP bar: LEDs 10 to 14 read two green,
            // then three red.
            Assert.Equal("GGRRR", Leds(5, i => Devices.Mousepad[10 + i]));
        }
        finally { chroma.Mouse = mouse; }
    }

    [Fact]
    public void FinishPulsesGreenOnAWinAndRedOnALoss()
    {
        foreach (bool win in new[] { true, false })
        {
            RazerController rc = Light();
            rc.BattleStart(UnityEngine.Color.blue);
            rc.OnFinish(win);
            var seen = new List<Color>();
            // Records the headset colour over 60 frames; the key at row 3, column 5 must match the
            // last recorded colour.
            for (int i = 0; i < 60; i++) { Engine.Frame(); seen.Add(Devices.Headset.Color); }
            Assert.Equal(seen[59], Devices.Keyboard[3, 5]);
            // Each frame has no blue and none of the other pulse channel; the lit channel must
            // rise above 240 and fall below 15 within the 60 frames, and a failure prints the
            // values.
            Assert.All(seen, c => Assert.Equal(0, c.B + (win ? c.R : c.G)));
            List<int> lit = seen.Select(c => win ? (int)c.G : c.R).ToList();
            Assert.True(lit.Max() > 240 && lit.Min() < 15, string.Join(",", lit));
        }
    }
}
