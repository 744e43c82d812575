/*
 * Four channel states numbered 0 to 3; the default value is Open.
 */
namespace ipksn {
internal enum ChannelState {
    Open = 0x00,
    Closing = 0x01,
    Closed = 0x02,
    Failed = 0x03
}
}
