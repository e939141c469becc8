/*
 * Builds the text Program prints after each line. It starts with a header naming the build index,
 * then walks Engine.SceneObjects in order, skipping inactive objects. Each remaining object adds a
 * line for each part it has: being a shown panel, an enabled text, a visible image or a slider.
 * The screen size, window mode and mixer volumes close the text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Prints what a player would see: visible texts, images that are coloured or show a sprite,
    /// sliders, shown panels, the resolution and the mixer.
    /// </summary>
    public static class TextScreen
    {
        /// <summary>
        /// Keys match only exact colour values, so a colour that differs slightly gets no name.
        /// </summary>
        static readonly Dictionary<Color, string> names = new Dictionary<Color, string>
        {
            [Color.red] = "red", [Color.green] = "green", [Color.blue] = "blue", [Color.black] = "black",
            [Color.yellow] = "yellow", [Color.gray] = "gray", [Color.white] = "white",
        };

        public static string Show()
        {
            var text = new StringBuilder();
            text.AppendLine("== scene " + SceneManager.GetActiveScene().buildIndex + " ==");
            foreach (var g in Engine.SceneObjects)
            {
                if (!g.activeInHierarchy) { continue; }
                if (Fields.Panels.Contains(g)) { text.AppendLine(g.name + ": shown"); }
                var label = g.GetComponent<TextMeshProUGUI>();
                if (label != null && label.enabled)
                {
                    var at = g.transform.position;
                    // The position appears only when x or y is nonzero, such as the ending rows at
                    // y -100, -200 and -300. The colour appears only when the text is not white.
                    text.AppendLine(g.name + (at.x == 0 && at.y == 0 ? "" : " at " + (Vector2)at) + ": " + label.text + (label.color == Color.white ? "" : " [" + Colour(label.color) + "]"));
                }
                var image = g.GetComponent<Image>();
                // White images without a sprite are skipped as blank placeholders; one turned
                // gray, like the home stage cover, is listed.
                if (image != null && image.enabled && (image.color != Color.white || image.sprite != null))
                {
                    text.AppendLine(g.name + ": " + Colour(image.color) + (image.sprite == null ? "" : ", " + image.sprite.name));
                }
                var slider = g.GetComponent<Slider>();
                // Sliders are listed whether or not the component is enabled.
                if (slider != null) { text.AppendLine(g.name + ": " + Number(slider.value) + "/" + Number(slider.maxValue)); }
            }
            text.Append("screen " + UnityEngine.Screen.width + "x" + UnityEngine.Screen.height + (UnityEngine.Screen.fullScreen ? " full" : " window"));
            // The mixer part appears only when both reads succeed. Because of &&, SEVol is not
            // read when BGMVol fails.
            if (Scenes.Mixer.GetFloat("BGMVol", out var bgm) && Scenes.Mixer.GetFloat("SEVol", out var se))
            {
                text.Append(" | mixer BGMVol " + Number(bgm) + " dB, SEVol " + Number(se) + " dB");
            }
            return text.AppendLine().ToString();
        }

        static string Colour(Color c) { return names.TryGetValue(c, out var name) ? name : c.ToString(); }

        /// <summary>
        /// Prints up to two decimals in invariant culture: 0.5 gives "0.5", 3 gives "3" and -80.123
        /// gives "-80.12".
        /// </summary>
        static string Number(float value) { return value.ToString("0.##", CultureInfo.InvariantCulture); }
    }
}
