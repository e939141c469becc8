using sufferingshot.SystemControll;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static partial class Scenes
    {
        /// <summary>
        /// Home (1): one object with the home scripts; panels hold their items, the save/load panel and
        /// the confirmation start hidden, and the stage cover is gray so it shows while it covers the stages.
        /// </summary>
        static void Home()
        {
            var home = new GameObject("Home");
            Fields.Fill(home.AddComponent<HomeObsever>());
            home.AddComponent<HomeKeyInput>();
            Fields.Fill(home.AddComponent<HomeUIChange>());
            home.AddComponent<SaveLoadHomeObsever>();
            home.AddComponent<PlayerUpObsever>();
            home.AddComponent<StageSelectObsever>();
            Fields.ChildTexts("stageSelectImage");
            Fields.ChildTexts("dataImage");
            Fields.Nest("stageSelectPanel", "stageSelectImage", "WorldStaeImage", "stageCoverImage");
            Fields.Nest("saveLoadPanel", "dataImage", "saveLoadTextSubject");
            Fields.Nest("playerUpUIPanel", "selectUpUIImage", "baseStaitTesxt", "upStaitTesxt", "playerUpSelector", "playerPointText", "usePointText");
            Fields.Nest("lastCheckObj", "lastChekTitleText", "lastCheckImage");
            Fields.Made["saveLoadPanel"].SetActive(false);
            Fields.Made["lastCheckObj"].SetActive(false);
            Fields.Made["stageCoverImage"].GetComponent<Image>().color = Color.gray;
        }
    }
}
