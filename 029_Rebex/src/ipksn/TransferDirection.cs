/*
 * Data flow direction; Inbound is zero, which makes it the default value.
 */
namespace ipksn {
internal enum TransferDirection {
    Inbound = 0x00,
    Outbound = 0x01
}
}
