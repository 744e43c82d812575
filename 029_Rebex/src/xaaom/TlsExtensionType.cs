namespace xaaom;

/// <summary>
/// TLS extension types as ushort wire codes, with explicit values where numbers skip. For example,
/// after PskKeyExchangeModes (45), CertificateAuthorities restarts at 47, so KeyShare ends at 51.
/// </summary>
internal enum TlsExtensionType : ushort
{
    ServerName,
    MaxFragmentLength,
    StatusRequest = 5,
    SupportedGroups = 10,
    SignatureAlgorithms = 13,
    UseSrtp,
    Heartbeat,
    ApplicationLayerProtocolNegotiation,
    SignedCertificateTimestamp = 18,
    ClientCertificateType,
    ServerCertificateType,
    Padding,
    PreSharedKey = 41,
    EarlyData,
    SupportedVersions,
    Cookie,
    PskKeyExchangeModes,
    CertificateAuthorities = 47,
    OidFilters,
    PostHandshakeAuth,
    SignatureAlgorithmsCert,
    KeyShare
}
