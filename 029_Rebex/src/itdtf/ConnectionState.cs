/*
 * Connection states numbered 0 to 6; None is the default zero value.
 */
namespace itdtf
{
    internal enum ConnectionState
    {
        None = 0,
        Connecting = 1,
        Handshaking = 2,
        Connected = 3,
        Closing = 4,
        Closed = 5,
        Failed = 6
    }
}
