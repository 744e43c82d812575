/*
 * Byte-backed enums for SOCKS4 and SOCKS5 commands, address types, authentication methods and
 * reply codes, so a byte read from the wire casts straight to its enum; NoAcceptableMethods is
 * 255, the largest byte value.
 */
namespace Rebex.Networking.Internal;

internal enum Socks5Command : byte
{
    Connect = 1,
    Bind = 2,
    UdpAssociate = 3,
}

internal enum Socks4Command : byte
{
    Connect = 1,
    Bind = 2,
}

internal enum SocksAuthStatus : byte
{
    Success = 0,
    Failure = 1,
}

internal enum Socks5AddressType : byte
{
    IPv4 = 1,
    DomainName = 3,
    IPv6 = 4,
}

internal enum Socks5AuthMethod : byte
{
    NoAuthentication = 0,
    Gssapi = 1,
    UsernamePassword = 2,
    NoAcceptableMethods = 255,
}

internal enum Socks5ReplyCode : byte
{
    Succeeded = 0,
    GeneralFailure = 1,
    ConnectionNotAllowed = 2,
    NetworkUnreachable = 3,
    HostUnreachable = 4,
    ConnectionRefused = 5,
    TtlExpired = 6,
    CommandNotSupported = 7,
    AddressTypeNotSupported = 8,
}
