using UnityEngine;

namespace sufferingshot.StageEnemy 
{
    /// <summary>
    /// Per-enemy stat block. The boss pattern classes read Hp once in Start as their maximum HP, so
    /// changing Hp later does not move their phase thresholds.
    /// </summary>
    public class EnemyDataBase : MonoBehaviour
    {
        /// <summary>
        /// 敵のHP
        /// </summary>
        public float Hp;//HP

        /// <summary>
        /// 敵の打っている火力
        /// </summary>
        public float Mp;

        /// <summary>
        /// 敵の攻撃力
        /// </summary>
        public float Atk;//攻撃力

        /// <summary>
        /// 敵の防御力
        /// </summary>
        public float Def;//防御力

        /// <summary>
        /// 敵の動くスピード
        /// </summary>
        public float Speed;//スピード

        /// <summary>
        /// 設定された得点
        /// </summary>
        public int Point;

        /// <summary>
        /// 動きのパターン
        /// </summary>
        public int Patern;
    }
}
