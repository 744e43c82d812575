/*
 * Byte SOCKS5 commands: Connect 1, Bind 2, UDP associate 3.
 */
namespace tomjb;

internal enum Socks5Command : byte
{
    Connect = 1,
    Bind = 2,
    UdpAssociate = 3
}
