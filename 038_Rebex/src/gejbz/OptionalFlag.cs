/*
 * Byte-sized tri-state; Unset is zero, so a fresh field means not set.
 */
namespace gejbz
{
    internal enum OptionalFlag : byte
    {
        Unset = 0,
        False = 1,
        True = 2,
    }
}
