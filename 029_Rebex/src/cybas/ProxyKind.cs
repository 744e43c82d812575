/*
 * Proxy protocol kinds: none, SOCKS4, SOCKS5 or HTTP. None is zero and is the default.
 */
namespace cybas;

internal enum ProxyKind
{
    None = 0,
    Socks4 = 1,
    Socks5 = 2,
    Http = 3,
}
