/*
 * StageUpdateObsever finds this on its GameObject and calls IWaveInputMastere every frame.
 */
namespace OriginalInterface
{
    public interface IStageWaveUpdate
    {
        void IWaveInputMastere();
    }
}
