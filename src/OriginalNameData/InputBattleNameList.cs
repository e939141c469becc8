/*
 * Rewired map and action names for gameplay, kept as constants so callers need not retype the
 * strings. BATTLE is the map name and the rest are action names. TitleKeyInput disables the Battle
 * map with its own string literal rather than this constant.
 */
using UnityEngine;

namespace OriginalNameData
{
    /// <summary>
    /// ゲームプレイ時のrewiredのインプットデータリスト
    /// </summary>
    public static class InputBattleNameList
    {
        public const string BATTLE = "Battle";
        public const string BUP = "MoveUp";
        public const string BDOWN = "MoveDown";
        public const string BRIGHT = "MoveRight";
        public const string BLEFT = "MoveLeft";
        public const string SHOT = "Shot";
        public const string SKILL = "Skill";
        public const string SKILLSET = "SkillSet";
        public const string CAMERA = "Camera";
        public const string SPEED = "Speed";
        public const string BSTART = "Start";
        public const string STOP = "Stop";
    }
}
