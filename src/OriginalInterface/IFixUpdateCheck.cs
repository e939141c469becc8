/*
 * Contract whose one method, FixMaster, receives the StageModeSet from
 * sufferingshot.SystemControll.
 */
using sufferingshot.SystemControll;

namespace OriginalInterface
{
    /// <summary>
    /// 物理演算を定期間隔で動かすためのインターフェイス
    /// </summary>
    public interface IFixUpdateCheck
    {
        void FixMaster(StageModeSet stageMode);
    }
}
