namespace ipksn {
/// <summary>
/// Defines key exchange types for TLS handshake protocol.
/// </summary>
internal enum KeyExchangeKind {
    /// <summary>
    /// Values are not contiguous because 3 is unused.
    /// </summary>
    None = 0,
    Rsa = 1,
    DiffieHellman = 2,
    EllipticCurveDiffieHellman = 4,
    PreSharedKey = 5,
    EllipticCurvePreSharedKey = 6
}
}
