/*
 * Rewired map and action names for menus. TitleKeyInput enables the Default map and reads Accept,
 * Cancel and the four directions with matching string literals rather than these constants.
 */
using UnityEngine;

namespace OriginalNameData
{
    /// <summary>
    /// メニュー画面時のrewiredのインプットデータリスト
    /// </summary>
    public static class InputUINameList
    {
        public const string DEFAULT = "Default";
        public const string UP = "Up";
        public const string DOWN = "Down";
        public const string RIGHT = "Right";
        public const string LEFT = "Left";
        public const string ACCEPT = "Accept";
        public const string CANCEL = "Cancel";
        public const string SPEED = "Speed";
        public const string START = "Start";

    }
}
