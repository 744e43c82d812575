/*
 * Byte-backed two-value enum; szijk is zero and the default.
 */
namespace fenronix
{
    internal enum qzfnr : byte
    {
        szijk = 0,
        tutju = 1,
    }
}
