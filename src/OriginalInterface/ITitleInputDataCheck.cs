/*
 * Matches IStageInputDataCheck's shape: one InputDataSet method taking a key name.
 */
namespace OriginalInterface
{
    /// <summary>
    /// タイトルのキー入力を行うインターフェイス
    /// </summary>
    public interface ITitleInputDataCheck
    {
        void InputDataSet(string keyname);

    }
}
