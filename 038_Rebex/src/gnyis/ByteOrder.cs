/*
 * Selects big-endian or little-endian byte order for multi-byte values.
 */
namespace gnyis
{
    internal enum ByteOrder
    {
        BigEndian,
        LittleEndian,
    }
}
