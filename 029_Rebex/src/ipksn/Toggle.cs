/*
 * Byte-backed on/off switch; Disabled is zero and therefore the default.
 */
namespace ipksn {
internal enum Toggle : byte {
    Disabled = 0x00,
    Enabled = 0x01
}
}
