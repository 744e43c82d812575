/*
 * Byte values 1 to 3 with no zero member, so the default value is unnamed.
 */
namespace fenronix
{
    internal enum uridf : byte
    {
        ljitc = 1,
        neseb = 2,
        szaxj = 3,
    }
}
