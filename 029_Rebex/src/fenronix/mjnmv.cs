/*
 * Byte-backed two-value enum; jxahc is zero and the default.
 */
namespace fenronix
{
    internal enum mjnmv : byte
    {
        jxahc = 0,
        xjhvr = 1,
    }
}
