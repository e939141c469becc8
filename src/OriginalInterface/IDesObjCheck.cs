/*
 * Contract with one parameterless void method, DesObjectData, for implementers to supply.
 */
namespace OriginalInterface
{
    /// <summary>
    /// 撃破オブジェクトが撃破されたかどうかを確認するインターフェイス
    /// </summary>
    public interface IDesObjCheck
    {
        void DesObjectData();
    }
}
