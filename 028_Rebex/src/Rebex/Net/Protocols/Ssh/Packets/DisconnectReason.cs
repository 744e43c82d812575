/*
 * SSH disconnect reason codes, 1 to 15, given when either side ends the connection.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
    internal enum DisconnectReason
    {
        HostNotAllowedToConnect = 1,
        ProtocolError = 2,
        KeyExchangeFailed = 3,
        /// <summary>
        /// Value 4 is kept as a reserved code rather than a named reason.
        /// </summary>
        Reserved = 4,
        MacError = 5,
        CompressionError = 6,
        ServiceNotAvailable = 7,
        ProtocolVersionNotSupported = 8,
        HostKeyNotVerifiable = 9,
        ConnectionLost = 10,
        ByApplication = 11,
        TooManyConnections = 12,
        AuthCancelledByUser = 13,
        NoMoreAuthMethodsAvailable = 14,
        IllegalUserName = 15,
    }
}
