/*
 * Three aspect modes with values 1, 2 and 4, each a separate bit.
 */
namespace Telririx.Common.CnaClassLibrary
{
    public enum AspectMode : int
    {
        AM_SQUEEZE   = 0x01,
        AM_CROP      = 0x02,
        AM_LETTER_BOX = 0x04,
    }
}
