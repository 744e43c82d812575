/*
 * Flag masks for the three reserved bits of a frame's first byte, combinable with bitwise OR.
 */
namespace Rebex.Net.WebSocketInternals
{
    [System.FlagsAttribute()]
    internal enum WebSocketReservedBits : uint
    {
        Rsv1 = 64,
        Rsv2 = 32,
        Rsv3 = 16,
    }
}
