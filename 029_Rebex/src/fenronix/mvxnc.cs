/*
 * Byte-backed values 0, 1 and 2; ekfwx is zero and the default.
 */
namespace fenronix
{
    internal enum mvxnc : byte
    {
        ekfwx = 0,
        lmwlp = 1,
        pnvke = 2,
    }
}
