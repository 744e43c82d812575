/*
 * Numbers TLS handshake extension types by their wire codes, so declaration order does not match
 * value order.
 */
namespace czpti
{
    using czpti;

    internal enum TlsExtensionType
    {
        SupportedGroups = 10,
        EcPointFormats = 11,
        SignatureAlgorithms = 13,
        RenegotiationInfo = 65281,
        ApplicationLayerProtocolNegotiation = 16,
        ExtendedMasterSecret = 23,
        ServerName = 0,
    }
}
