/*
 * Selects big- or little-endian order; default(ByteOrder) is BigEndian because it is 0.
 */
namespace gejbz
{
    internal enum ByteOrder
    {
        BigEndian = 0,
        LittleEndian = 1,
    }
}
