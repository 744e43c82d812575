/*
 * TLS identifiers: named groups, alerts, extension types, protocol versions, signature schemes and
 * handshake types carry their wire values, while the smaller enums hold local settings and phases.
 * Most wire enums use the width of their field, such as byte for alerts and ushort for versions
 * and signature schemes.
 */
namespace Rebex.Networking.Internal;

/// <summary>
/// Declaration order has no effect on the values. Enum.GetValues returns members sorted by value,
/// so SecP256r1MlKem768 (4587) comes before X25519MlKem768 (4588).
/// </summary>
internal enum TlsNamedGroup : ushort
{
    None = 0,
    Secp256r1 = 23,
    Secp384r1 = 24,
    Secp521r1 = 25,
    X25519 = 29,
    X448 = 30,
    BrainpoolP256r1Tls13 = 31,
    BrainpoolP384r1Tls13 = 32,
    BrainpoolP512r1Tls13 = 33,
    Ffdhe2048 = 256,
    Ffdhe3072 = 257,
    Ffdhe4096 = 258,
    Ffdhe6144 = 259,
    Ffdhe8192 = 260,
    X25519MlKem768 = 4588,
    SecP256r1MlKem768 = 4587,
    SecP384r1MlKem1024 = 4589,
}

internal enum TlsAlertDescription : byte
{
    CloseNotify = 0,
    UnexpectedMessage = 10,
    BadRecordMac = 20,
    DecryptionFailed = 21,
    RecordOverflow = 22,
    DecompressionFailure = 30,
    HandshakeFailure = 40,
    NoCertificate = 41,
    BadCertificate = 42,
    UnsupportedCertificate = 43,
    CertificateRevoked = 44,
    CertificateExpired = 45,
    CertificateUnknown = 46,
    IllegalParameter = 47,
    UnknownCa = 48,
    AccessDenied = 49,
    DecodeError = 50,
    DecryptError = 51,
    ExportRestriction = 60,
    ProtocolVersion = 70,
    InsufficientSecurity = 71,
    InternalError = 80,
    UserCanceled = 90,
    NoRenegotiation = 100,
    BadCertificateStatusResponse = 113,
}

/// <summary>
/// Backed by int, although RenegotiationInfo, 65281 (0xFF01), still fits a 16-bit field. The
/// members are listed out of numeric order.
/// </summary>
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

internal enum TlsCompressionMethod : byte
{
    Null = 0,
}

/// <summary>
/// Each value packs a major and a minor version byte: Tls12 = 771 = 0x0303, which is major 3 and
/// minor 3, and Tls10 = 769 = 0x0301.
/// </summary>
internal enum TlsProtocolVersion : ushort
{
    None = 0,
    Tls10 = 769,
    Tls11 = 770,
    Tls12 = 771,
    Tls13 = 772,
}

/// <summary>
/// Shares values with TlsNamedGroup only for the secp curves and X25519. The Brainpool curves are
/// 26 to 28 here but 31 to 33 in TlsNamedGroup, so casting BrainpoolP256r1 to TlsNamedGroup gives
/// 26, which names no member.
/// </summary>
internal enum EllipticCurveId : int
{
    Secp256r1 = 23,
    Secp384r1 = 24,
    Secp521r1 = 25,
    BrainpoolP256r1 = 26,
    BrainpoolP384r1 = 27,
    BrainpoolP512r1 = 28,
    X25519 = 29,
}

internal enum TlsSide : int
{
    None = 0,
    Client = 1,
    Server = 2,
}

internal enum TlsContentType : byte
{
    Invalid = 0,
    ChangeCipherSpec = 20,
    Alert = 21,
    Handshake = 22,
    ApplicationData = 23,
}

internal enum TlsHandshakeType : byte
{
    HelloRequest = 0,
    ClientHello = 1,
    ServerHello = 2,
    NewSessionTicket = 4,
    EndOfEarlyData = 5,
    EncryptedExtensions = 8,
    Certificate = 11,
    CertificateRequest = 13,
    CertificateVerify = 15,
    Finished = 20,
    KeyUpdate = 24,
    /// <summary>
    /// MessageHash (254) is the synthetic type that TLS 1.3 places in the transcript in place of
    /// the first ClientHello after a HelloRetryRequest.
    /// </summary>
    MessageHash = 254,
    Internal1 = 111,
    Internal2 = 112,
    Internal3 = 113,
    Internal4 = 114,
    Internal5 = 115,
    Internal6 = 116,
    Internal7 = 117,
    Internal8 = 118,
}

/// <summary>
/// Two-byte codes. The older schemes follow a hash-byte-then-signature-byte layout, for example
/// RsaPkcs1Sha256 = 1025 = 0x0401 and RsaPkcs1Sha1 = 513 = 0x0201.
/// </summary>
internal enum TlsSignatureScheme : ushort
{
    None = 0,
    RsaPkcs1Sha256 = 1025,
    RsaPkcs1Sha384 = 1281,
    RsaPkcs1Sha512 = 1537,
    EcdsaSecp256r1Sha256 = 1027,
    EcdsaSecp384r1Sha384 = 1283,
    EcdsaSecp521r1Sha512 = 1539,
    Ed25519 = 2055,
    Ed448 = 2056,
    RsaPssRsaeSha256 = 2052,
    RsaPssRsaeSha384 = 2053,
    RsaPssRsaeSha512 = 2054,
    RsaPkcs1Sha1 = 513,
    EcdsaSha1 = 515,
    DsaSha1 = 514,
}

/// <summary>
/// Marked [Flags], so ToString lists the names of the set flags. None is 0, and HasFlag(None) is
/// true for every value.
/// </summary>
[System.Flags]
internal enum TicketFlags : int
{
    None = 0,
    Resumable = 1,
}

internal enum RecordProtectionState : int
{
    Plaintext = 0,
    Handshake = 1,
    Application = 2,
    Closed = 3,
}

internal enum EarlyDataMode : byte
{
    Disabled = 0,
    Enabled = 1,
}

internal enum ResumptionMode : byte
{
    Disabled = 0,
    Enabled = 1,
}

internal enum CertificateRequirement : byte
{
    None = 0,
    Requested = 1,
    Required = 2,
}

internal enum HandshakePhase : int
{
    Initial = 0,
    Hello = 1,
    KeyExchange = 2,
    Authentication = 3,
    Finished = 4,
    Completed = 5,
}

internal enum NegotiationResult : int
{
    None = 0,
    Accepted = 1,
    Rejected = 2,
    Failed = 3,
}

internal enum VerificationMode : int
{
    None = 0,
    Optional = 1,
    Required = 2,
}

internal enum PreferenceOrder : int
{
    Default = 0,
    Client = 1,
    Server = 2,
}
