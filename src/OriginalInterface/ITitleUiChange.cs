/*
 * Contract with one method, TitleHoliUiChange, which takes a single integer id.
 */
namespace OriginalInterface
{
    /// <summary>
    /// 　大画面パネルUIの制御を行うインターフェイス
    /// </summary>
    public interface ITitleUiChange
    {
        void TitleHoliUiChange(int id);
    }
}
