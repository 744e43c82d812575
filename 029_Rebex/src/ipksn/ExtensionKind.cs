/*
 * Lists TLS extension types as consecutive int values 0 through 19; casting any other number
 * yields an unnamed value, so code reading extensions must handle unlisted types.
 */
namespace ipksn {
/// <summary>
/// TLS extension types.
/// </summary>
internal enum ExtensionKind {
    ServerName = 0,
    MaxFragmentLength = 1,
    ClientCertificateUrl = 2,
    TrustedCaKeys = 3,
    TruncatedHmac = 4,
    StatusRequest = 5,
    UserMapping = 6,
    ClientAuthz = 7,
    ServerAuthz = 8,
    CertType = 9,
    SupportedGroups = 10,
    EcPointFormats = 11,
    Srp = 12,
    SignatureAlgorithms = 13,
    UseSrtp = 14,
    Heartbeat = 15,
    ApplicationLayerProtocolNegotiation = 16,
    StatusRequestV2 = 17,
    SignedCertificateTimestamp = 18,
    ClientCertificateType = 19
}
}
