/*
 * Contract with one void method, MovePattern, that each implementer supplies without parameters.
 */
namespace OriginalInterface
{
    /// <summary>
    /// エネミーのムーブパターンのインターフェイス
    /// </summary>
    public interface IEnemyMovePattern
    {
        void MovePattern();
    }
}
