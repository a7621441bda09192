// Stand-in for Rewired (gamepad input): no pads are read; the host or a test sets each player's
// buttons and axes. A pressed button is down for exactly the next engine frame; an axis keeps its
// value until it is set again. A fresh engine (Engine.Reset) starts with fresh players.
using System.Collections.Generic;
using UnityEngine;

namespace Rewired
{
    public static class ReInput
    {
        public static bool isReady { get { return true; } }
        public static readonly PlayerHelper players = new PlayerHelper();

        public sealed class PlayerHelper
        {
            private readonly Dictionary<int, Player> made = new Dictionary<int, Player>();
            private GameObject manager;

            public Player GetPlayer(int playerId)
            {
                if (!manager)
                {
                    manager = new GameObject("Rewired Input Manager");
                    Object.DontDestroyOnLoad(manager);
                    made.Clear();
                }
                if (!made.TryGetValue(playerId, out Player p)) made[playerId] = p = new Player();
                return p;
            }
        }
    }

    public class Player
    {
        private readonly Dictionary<string, int> downAt = new Dictionary<string, int>();
        private readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public bool GetButtonDown(string actionName) { return downAt.TryGetValue(actionName, out int f) && f == Time.frameCount; }
        public float GetAxis(string actionName) { return axes.TryGetValue(actionName, out float v) ? v : 0f; }

        /// Host side: the button goes down in the next frame the engine runs.
        public void PressButton(string actionName) { downAt[actionName] = Time.frameCount + 1; }
        /// Host side: the axis holds `value` (-1..1) until it is set again.
        public void SetAxis(string actionName, float value) { axes[actionName] = value; }
    }
}
