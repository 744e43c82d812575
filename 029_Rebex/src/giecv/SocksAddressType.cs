/*
 * SOCKS address type byte; unlike AddressFamilyCode, IPv6 here is 4 rather than 2.
 */
namespace giecv
{
internal enum SocksAddressType : byte
{
   IPv4 =  1 ,
   DomainName =  3 ,
   IPv6 =  4 ,
}
}
