// Stand-in for Rewired (the input plug-in is not here): each player's axes and buttons are what the
// host last set or pressed.
using System.Collections.Generic;
using UnityEngine;

namespace Rewired
{
    public static class ReInput
    {
        public static readonly PlayerHelper players = new PlayerHelper();

        public class PlayerHelper
        {
            readonly Dictionary<int, Player> byId = new Dictionary<int, Player>();

            public Player GetPlayer(int playerId)
            {
                if (!byId.TryGetValue(playerId, out var player))
                {
                    byId[playerId] = player = new Player();
                }
                return player;
            }
        }
    }

    public class Player
    {
        readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        readonly Dictionary<string, int> pressed = new Dictionary<string, int>();

        public float GetAxis(string actionName) => axes.TryGetValue(actionName, out float value) ? value : 0f;

        /// <summary>True during the one frame for which the host pressed the button.</summary>
        public bool GetButtonDown(string actionName) => pressed.TryGetValue(actionName, out int frame) && frame == Time.frameCount;

        /// <summary>For the host: holds the axis at this value.</summary>
        public void SetAxis(string actionName, float value) => axes[actionName] = value;

        /// <summary>For the host: presses the button for the next frame.</summary>
        public void PressButton(string actionName) => pressed[actionName] = Time.frameCount;
    }
}
