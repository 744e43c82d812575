/*
 * Key exchange value made by casting 8 to the enum rather than naming a member.
 */
using Rebex.Net;


namespace giecv
{
internal static class KeyExchangeConstants
{
   public const TlsKeyExchangeAlgorithm Extended =  (TlsKeyExchangeAlgorithm)8 ;
}
}
