/*
 * Byte SOCKS5 address types: IPv4 1, domain name 3, IPv6 4.
 */
namespace tomjb;

internal enum Socks5AddressType : byte
{
    IPv4 = 1,
    DomainName = 3,
    IPv6 = 4
}
