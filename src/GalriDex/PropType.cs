/*
 * Enum naming three prop kinds: spear, knife and tomahawk.
 */
namespace GalriDex
{
    public enum PropType
    {
        Spear,
        Knife,
        Tomahawk
    }
}
