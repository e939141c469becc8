/*
 * Contract with one method, ClashInputData, taking and returning nothing.
 */
namespace OriginalInterface
{
    /// <summary>
    /// 格闘操作系のインターフェイス
    /// </summary>
    public interface IClashInputDataCheck
    {
        void ClashInputData();
    }
}
