/*
 * Three methods, MissionOne through MissionThree, each answering with a bool.
 */
namespace OriginalInterface
{
    /// <summary>
    /// ミッション制御のインターフェイス
    /// </summary>
    public interface IMissionSelect
    {
        bool MissionOne();
        bool MissionTwo();
        bool MissionThree();

    }
}
