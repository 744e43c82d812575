/*
 * Int proxy types: none, SOCKS4, SOCKS5 or HTTP, with None as 0.
 */
namespace tomjb;

internal enum ProxyKind : int
{
    None = 0,
    Socks4 = 1,
    Socks5 = 2,
    Http = 3
}
