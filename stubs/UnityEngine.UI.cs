// Stand-in for Unity's UI (UnityEngine.UI), TextMesh Pro (TMPro) and DOTween (DG.Tweening, only
// named in using lines): plain components whose state the host prints as text.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Slider : Behaviour
    {
        float current;
        float max = 1f;
        public float minValue { get; set; }

        public float maxValue
        {
            get => max;
            set { max = value; this.value = current; }
        }

        /// <summary>Clamped to minValue..maxValue, as the UI slider does.</summary>
        public float value
        {
            get => current;
            set => current = value < minValue ? minValue : value > max ? max : value;
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text { get; set; } = "";
    }
}

namespace DG.Tweening
{
    public static class DOTween { }
}
