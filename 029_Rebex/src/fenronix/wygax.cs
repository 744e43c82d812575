/*
 * Byte values 0, 1 and 2, plus 0xFF, the largest byte value.
 */
namespace fenronix
{
    internal enum wygax : byte
    {
        jhqso = 0,
        ybquk = 1,
        bmvmt = 2,
        okzpg = 0xFF,
    }
}
