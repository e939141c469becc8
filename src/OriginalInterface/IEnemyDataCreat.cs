/*
 * Contract with one parameterless void method, StageEnemyDatas, for implementers to supply.
 */
namespace OriginalInterface
{
    /// <summary>
    /// エネミーのStatusを作成するインターフェイス
    /// </summary>
    public interface IEnemyDataCreat
    {
        void StageEnemyDatas();
    }
}
