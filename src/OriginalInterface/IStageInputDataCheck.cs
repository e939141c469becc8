/*
 * Contract with one method, InputDataSet, which is handed a key name as a string.
 */
namespace OriginalInterface
{
    /// <summary>
    /// ステージのキー入力確認を行うインターフェイス
    /// </summary>
    public interface IStageInputDataCheck
    {
        void InputDataSet(string keyname);

    }
}
