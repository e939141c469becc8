using sufferingshot.SystemControll;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>Ending (38): one object with the ending script; the three record rows sit one under another.</summary>
        static void Ending()
        {
            Fields.Fill(new GameObject("Ending").AddComponent<EndingObserver>());
            for (int i = 1; i <= 3; i++)
            {
                Fields.Made["best" + i + "TimeText"].transform.position = new Vector3(0f, -100f * i);
            }
        }
    }
}
