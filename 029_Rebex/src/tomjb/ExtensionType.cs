/*
 * Int enum of TLS extension type numbers; it must be wider than a byte because RenegotiationInfo
 * is 65281.
 */
namespace tomjb;

internal enum ExtensionType : int
{
    SupportedGroups = 10,
    EcPointFormats = 11,
    SignatureAlgorithms = 13,
    RenegotiationInfo = 65281,
    ApplicationLayerProtocolNegotiation = 16,
    ExtendedMasterSecret = 23,
    ServerName = 0,
    StatusRequest = 5,
    SupportedVersions = 43
}
