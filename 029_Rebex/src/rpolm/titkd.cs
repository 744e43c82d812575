/*
 * Byte-backed with two values, 0 and 1.
 */
namespace rpolm
{
    internal enum titkd : byte
    {
        jjvpz = 0,
        hmwnc = 1
    }
}
