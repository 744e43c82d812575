/*
 * Int SOCKS reply codes, with Succeeded as 0.
 */
namespace tomjb;

internal enum SocksReply : int
{
    Succeeded = 0,
    GeneralFailure = 1,
    NotAllowed = 2,
    HostUnreachable = 4,
    ConnectionRefused = 5,
    TtlExpired = 6
}
