/*
 * SOCKS address type byte: IPv4 is 1, domain name 3, IPv6 4.
 */
namespace cwyxj
{
    internal enum SocksAddressType : byte
  {
    IPv4 = 1,
    DomainName = 3,
    IPv6 = 4,
  }
}
