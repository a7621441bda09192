// Stand-in for Corale.Colore (the Razer Chroma SDK wrapper): the devices are plain in-memory stand-ins
// that keep the colours they were last given, so what a player would see can be read back.
using System;
using Corale.Colore.Razer.Keyboard;
using Corale.Colore.Razer.Mouse.Effects;
using Corale.Colore.Razer.Mousepad.Effects;

namespace Corale.Colore.Core
{
    public struct Color
    {
        public readonly byte R, G, B;
        public Color(float r, float g, float b) { R = ToByte(r); G = ToByte(g); B = ToByte(b); }
        static byte ToByte(float v) { return (byte)Math.Round(Math.Clamp(v, 0f, 1f) * 255); }
        public static readonly Color Black = new Color(0f, 0f, 0f), White = new Color(1f, 1f, 1f), Red = new Color(1f, 0f, 0f),
            Green = new Color(0f, 1f, 0f), Orange = new Color(1f, 0.65f, 0f), Purple = new Color(0.5f, 0f, 0.5f);
    }

    public interface IChroma
    {
        bool Initialized { get; }
        Keyboard Keyboard { get; }
        Mouse Mouse { get; }
        Mousepad Mousepad { get; }
        Headset Headset { get; }
        Keypad Keypad { get; }
        void Initialize();
        void Uninitialize();
        void SetAll(Color c);
    }

    public sealed class Chroma : IChroma
    {
        public static IChroma Instance { get; } = new Chroma();
        public bool Initialized { get; private set; }
        public Keyboard Keyboard { get; } = new Keyboard();
        public Mouse Mouse { get; set; } = new Mouse();
        public Mousepad Mousepad { get; } = new Mousepad();
        public Headset Headset { get; } = new Headset();
        public Keypad Keypad { get; } = new Keypad();
        /// <summary>
        /// Only sets the flag, unlike Colore, which starts the Chroma SDK session here; no device
        /// or Razer software is needed, and the devices below only keep what they are given.
        /// </summary>
        public void Initialize() { Initialized = true; }
        public void Uninitialize() { Initialized = false; }
        public void SetAll(Color c) { Keyboard.SetAll(c); Mouse.SetAll(c); Mousepad.SetAll(c); Headset.SetAll(c); Keypad.SetAll(c); }
    }

    /// The keyboard's 6 x 22 grid; a Key names its cell.
    public class Keyboard
    {
        public const int Rows = 6, Columns = 22;
        readonly Color[,] cells = new Color[Rows, Columns];
        public Color this[int row, int column] { get { return cells[row, column]; } }
        public Color this[Key key] { get { return cells[(int)key >> 8, (int)key & 0xFF]; } }
        public void SetAll(Color c) { for (int i = 0; i < Rows * Columns; i++) cells[i / Columns, i % Columns] = c; }
        public void SetPosition(int row, int column, Color c) { cells[row, column] = c; }
        public void SetKey(Key key, Color c) { SetPosition((int)key >> 8, (int)key & 0xFF, c); }
        public void SetKeys(Color c, params Key[] keys) { foreach (Key k in keys) SetKey(k, c); }
    }

    public class Mouse
    {
        readonly CustomGrid shown = CustomGrid.Create();
        public Color this[int row, int column] { get { return shown[row, column]; } }
        public void SetAll(Color c) { shown.Set(c); }
        public void SetGrid(CustomGrid grid)
        {
            for (int i = 0; i < CustomGrid.Rows * CustomGrid.Columns; i++)
                shown[i / CustomGrid.Columns, i % CustomGrid.Columns] = grid[i / CustomGrid.Columns, i % CustomGrid.Columns];
        }
    }

    public class Mousepad
    {
        readonly Custom shown = Custom.Create();
        public Color this[int led] { get { return shown[led]; } }
        public void SetAll(Color c) { shown.Set(c); }
        public void SetCustom(Custom custom) { for (int i = 0; i < Custom.Count; i++) shown[i] = custom[i]; }
    }

    public class Headset
    {
        public Color Color { get; private set; }
        public void SetAll(Color c) { Color = c; }
    }

    public class Keypad
    {
        public Color Color { get; private set; }
        public void SetAll(Color c) { Color = c; }
    }
}

namespace Corale.Colore.Razer.Keyboard
{
    /// A key's value is its cell on the keyboard grid, row * 256 + column (row 0: Escape, F1..F12 at
    /// columns 3..14; row 1: the number row; rows 2..4: the letter rows; the Left and Right arrows on row 5).
    public enum Key
    {
        R = 2 << 8 | 5, I = 2 << 8 | 9, O = 2 << 8 | 10,
        S = 3 << 8 | 3, H = 3 << 8 | 7,
        B = 4 << 8 | 7, OemComma = 4 << 8 | 10,
        Left = 5 << 8 | 15, Right = 5 << 8 | 17,
    }
}

namespace Corale.Colore.Razer.Mouse.Effects
{
    using Corale.Colore.Core;

    /// A custom effect for the mouse: 9 rows x 7 columns of LEDs.
    public class CustomGrid
    {
        public const int Rows = 9, Columns = 7;
        readonly Color[,] cells = new Color[Rows, Columns];
        public static CustomGrid Create() { return new CustomGrid(); }
        public Color this[int row, int column] { get { return cells[row, column]; } set { cells[row, column] = value; } }
        public void Set(Color c) { for (int i = 0; i < Rows * Columns; i++) cells[i / Columns, i % Columns] = c; }
    }
}

namespace Corale.Colore.Razer.Mousepad.Effects
{
    using Corale.Colore.Core;

    /// A custom effect for the mousepad: 15 LEDs.
    public class Custom
    {
        public const int Count = 15;
        readonly Color[] leds = new Color[Count];
        public static Custom Create() { return new Custom(); }
        public Color this[int led] { get { return leds[led]; } set { leds[led] = value; } }
        public void Set(Color c) { for (int i = 0; i < Count; i++) leds[i] = c; }
    }
}
