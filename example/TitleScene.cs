/*
 * Builds scene 0 on one GameObject. The option script's audioMixer is set to the shared
 * Scenes.Mixer before Fill, so Fill keeps it and the volumes last across scenes. ChildTexts and
 * the Nest calls then rely on placeholders that the earlier Fill calls made.
 */
using sufferingshot.SystemControll;
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>Title (0): one object with the title scripts; panels hold their items.</summary>
        static void Title()
        {
            var title = new GameObject("Title");
            Fields.Fill(title.AddComponent<TitleObserver>());
            title.AddComponent<TitleKeyInput>();
            Fields.Fill(title.AddComponent<TitleUIChange>());
            title.AddComponent<LoadTitleObsever>();
            var option = title.AddComponent<OptionObsever>();
            Fields.Set(option, "audioMixer", Mixer);
            Fields.Fill(option);
            Fields.ChildTexts("dataImage");
            Fields.Nest("loadPanel", "dataImage");
            Fields.Nest("optionPane", "optionItemTexts", "resolutionText", "fullModeText", "bgmSlder", "seSlder", "bgmText", "seText", "creditPanel");
            Fields.Nest("lastCheckObj", "lastChekTitleText", "lastCheckImage");
        }
    }
}
