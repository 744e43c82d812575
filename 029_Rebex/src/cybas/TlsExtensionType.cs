/*
 * TLS extension type codes; RenegotiationInfo's 65281 still fits the 16-bit wire field.
 */
namespace cybas;

internal enum TlsExtensionType : int
{
    SupportedGroups = 10,
    EcPointFormats = 11,
    SignatureAlgorithms = 13,
    RenegotiationInfo = 65281,
    ApplicationLayerProtocolNegotiation = 16,
    ExtendedMasterSecret = 23,
    ServerName = 0,
    StatusRequest = 5,
    SupportedVersions = 43,
}
