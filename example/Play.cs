using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using OriginalNameData;
using Rewired;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// The host's frame loop and typed input: actions are held for whole simulated frames and fed to
    /// the Rewired stand-in before each frame.
    /// </summary>
    public static class Play
    {
        /// <summary>Sets up the input maps from the game's name lists and boots scene 0.</summary>
        public static void Start(string dataPath)
        {
            ReInput.DefineMap(InputUINameList.DEFAULT, Actions(typeof(InputUINameList), InputUINameList.DEFAULT));
            ReInput.DefineMap(InputBattleNameList.BATTLE, Actions(typeof(InputBattleNameList), InputBattleNameList.BATTLE));
            ReInput.SetHeld(new string[0]);
            Scenes.Register();
            Engine.Boot(dataPath);
            Frames(1);
        }

        static IEnumerable<string> Actions(Type names, string category)
        {
            return names.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => (string)f.GetValue(null))
                .Where(a => a != category);
        }

        /// <summary>Holds the actions for one frame, then releases them for one frame.</summary>
        public static void Press(params string[] actions)
        {
            Frames(1, actions);
            Frames(1);
        }

        public static void Hold(float seconds, params string[] actions) { Frames(Count(seconds), actions); }

        public static void Wait(float seconds) { Frames(Count(seconds)); }

        static int Count(float seconds) { return (int)Math.Round(seconds / Engine.FrameLength); }

        static void Frames(int count, params string[] held)
        {
            for (int i = 0; i < count && !Application.quitRequested; i++)
            {
                ReInput.SetHeld(held);
                Engine.Frame();
            }
        }

        /// <summary>
        /// One typed line: "wait SECONDS", "hold SECONDS ACTION...", or action names pressed together.
        /// </summary>
        public static void Line(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) { return; }
            if (words[0] == "wait" && words.Length == 2) { Wait(Seconds(words[1])); }
            else if (words[0] == "hold" && words.Length > 2) { Hold(Seconds(words[1]), words.Skip(2).ToArray()); }
            else { Press(words); }
        }

        static float Seconds(string word) { return float.Parse(word, System.Globalization.CultureInfo.InvariantCulture); }
    }
}
