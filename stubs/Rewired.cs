// Stand-in for the Rewired input system: players hold map categories of action names, and the host
// says which actions are held in each frame. Only the members the game calls, plus the declarations
// src/Rewired/IFlightPedalsTemplate.cs needs.
using System;
using System.Collections.Generic;

namespace Rewired
{
    public static class ReInput
    {
        public static PlayerHelper players { get; } = new PlayerHelper();

        internal static readonly Dictionary<string, HashSet<string>> Maps = new Dictionary<string, HashSet<string>>();
        internal static readonly HashSet<string> Enabled = new HashSet<string>();
        internal static HashSet<string> Held = new HashSet<string>();
        internal static HashSet<string> HeldBefore = new HashSet<string>();

        /// <summary>Input-manager set-up, the host's part: a map category and its actions.</summary>
        public static void DefineMap(string category, IEnumerable<string> actions)
        {
            Maps[category] = new HashSet<string>(actions);
        }

        /// <summary>Starts a new input frame with these actions held.</summary>
        public static void SetHeld(IEnumerable<string> actions)
        {
            HeldBefore = Held;
            Held = new HashSet<string>(actions);
        }

        internal static bool Active(string action)
        {
            foreach (var category in Enabled)
            {
                if (Maps.TryGetValue(category, out var actions) && actions.Contains(action)) { return true; }
            }
            return false;
        }

        public sealed class PlayerHelper
        {
            readonly Dictionary<int, Player> list = new Dictionary<int, Player>();

            public Player GetPlayer(int playerId)
            {
                if (!list.TryGetValue(playerId, out var player)) { list[playerId] = player = new Player(); }
                return player;
            }
        }
    }

    public sealed class Player
    {
        public ControllerHelper controllers { get; } = new ControllerHelper();

        public bool GetButton(string actionName) { return ReInput.Held.Contains(actionName) && ReInput.Active(actionName); }

        public bool GetButtonDown(string actionName) { return GetButton(actionName) && !ReInput.HeldBefore.Contains(actionName); }

        public bool GetAnyButton()
        {
            foreach (var action in ReInput.Held) { if (ReInput.Active(action)) { return true; } }
            return false;
        }

        public sealed class ControllerHelper
        {
            public MapHelper maps { get; } = new MapHelper();

            public sealed class MapHelper
            {
                public void SetMapsEnabled(bool state, string categoryName)
                {
                    if (state) { ReInput.Enabled.Add(categoryName); }
                    else { ReInput.Enabled.Remove(categoryName); }
                }
            }
        }
    }

    public interface IControllerTemplate { }

    public interface IControllerTemplateAxis { }

    public enum CustomControllerElementTargetRange { Full, Positive, Negative, Axis }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ControllerTemplateElementAttribute : Attribute
    {
        public ControllerTemplateElementAttribute(CustomControllerElementTargetRange range) { }
    }
}
