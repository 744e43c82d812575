/*
 * Ushort versions with high byte 1 and low byte 0 to 4; for example, Version13 is 0x0103.
 */
namespace swhhl {
    internal enum ProtocolVersion : ushort {
        None = 0x0000,
        Version10 = 0x0100,
        Version11 = 0x0101,
        Version12 = 0x0102,
        Version13 = 0x0103,
        Version14 = 0x0104,
    }
}
