// What every scene of the example holds beside its own objects, and the pads the host drives.
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Example
{
    public static class Common
    {
        // Each scene has its input controller; the Razer controller lives across scenes, as the game's does from its first scene on.
        public static void Add()
        {
            new UnityEngine.GameObject("OSInputController").AddComponent<OSInputController>();
            if (Object.FindObjectOfType<RazerController>()) return;
            var razer = new UnityEngine.GameObject("RazerController");
            razer.AddComponent<RazerController>();
            Object.DontDestroyOnLoad(razer);
        }

        /// `pad <player> <button>` presses a button of Rewired player 0 or 1; `pad <player> <axis> <value>`
        /// sets an axis (`pad 0 Vertical -1`). Either runs one frame; false for a malformed line.
        public static bool Pad(string[] words)
        {
            words = words.Where(w => w != "").ToArray();
            if (words.Length < 2 || words.Length > 3 || (words[0] != "0" && words[0] != "1")) return false;
            Rewired.Player player = Rewired.ReInput.players.GetPlayer(words[0] == "1" ? 1 : 0);
            if (words.Length == 2) player.PressButton(words[1]);
            else if (float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float value)) player.SetAxis(words[1], value);
            else return false;
            Engine.Frame(Host.FrameTime);
            return true;
        }
    }
}
