/*
 * Byte-sized address family codes, with IPv4 as 1 and IPv6 as 2.
 */
namespace giecv
{
internal enum AddressFamilyCode : byte
{
   IPv4 =  1 ,
   IPv6 = 2 ,
}
}
