/*
 * Versions stored as ushort: 256 is 0x0100, so each value has high byte 1 and low byte 0 to 4.
 */
namespace tvxml
{
    internal enum ProtocolVersion : ushort
    {
        Unknown = 0,
        Version0 = 256,
        Version1 = 257,
        Version2 = 258,
        Version3 = 259,
        Version4 = 260,
    }
}
