using UnityEngine;
using UnityEngine.Audio;

namespace Example
{
    /// <summary>
    /// One builder per build index, doing what the scene files do: 0 title, 1 home, 2-37 stage W-S
    /// (index = 2 + 6*(W-1) + (S-1)), 38 ending.
    /// </summary>
    public static partial class Scenes
    {
        /// <summary>The stand-in audio mixer the options write to; it lasts across scenes.</summary>
        public static readonly AudioMixer Mixer = new AudioMixer { name = "audioMixer" };

        public static void Register()
        {
            Add(0, Title);
            Add(1, Home);
            for (int w = 1; w <= 6; w++)
            {
                for (int s = 1; s <= 6; s++)
                {
                    int world = w, stage = s;
                    Add(2 + 6 * (w - 1) + (s - 1), () => Stage(world, stage));
                }
            }
            Add(38, Ending);
        }

        static void Add(int index, System.Action build)
        {
            Engine.Scenes[index] = () =>
            {
                Fields.Made.Clear();
                Fields.Panels.Clear();
                build();
            };
        }
    }
}
