/*
 * Enum with two values naming a hand, right or left.
 */
namespace GalriDex
{
    public enum CastHand
    {
        RightHand,
        LeftHand
    }
}
