/*
 * Byte command codes for SOCKS4 requests: Connect 1, Bind 2.
 */
namespace tomjb;

internal enum Socks4Command : byte
{
    Connect = 1,
    Bind = 2
}
