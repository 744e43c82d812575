/*
 * Builds five bytes of additional data: the type byte, the fixed 16-bit value 771 and the 16-bit
 * length. They are written from position zero because the writer comes from the cipher and may
 * already hold data.
 */
using System.Runtime.CompilerServices;

namespace briletia;

internal static class syini
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static lqbju gpwnb(int length, lppzy contentType, eduit writer)
    {
        writer.tnuso = 0;
        writer.pgqqw((byte)contentType);
        writer.xkmyn(771);
        writer.xkmyn((ushort)length);
        return new lqbju(writer.rvoot());
    }
}
