/*
 * SOCKS reply codes as bytes: only 0 means success, and 1 through 8 name distinct failure reasons.
 */
namespace giecv
{
internal enum SocksReply : byte
{
   Succeeded = 0 ,
   GeneralFailure = 1 ,
   NotAllowed = 2 ,
   NetworkUnreachable = 3 ,
   HostUnreachable = 4 ,
   ConnectionRefused = 5 ,
   TtlExpired = 6 ,
   CommandNotSupported = 7 ,
   AddressTypeNotSupported = 8 ,
}
}
