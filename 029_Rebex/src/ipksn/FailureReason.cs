/*
 * Byte-backed failure codes grouped by range: 1 to 7 transport and cancellation, 20s proxy, 30s
 * negotiation and records, 50s certificates, 60s authentication, 80s configuration and version,
 * 90s internal and runtime, and 100 for other.
 */
namespace ipksn {
internal enum FailureReason : byte {
    /// <summary>
    /// Several names share a value (60, 61, 30 and 31), so they compare equal and cannot be told
    /// apart by value or as switch cases.
    /// </summary>
    PasswordFailure = 60,
    AccessDenied = 63,
    OutOfMemory = 94,
    InvalidArgument = 92,
    Disposed = 96,
    UnsupportedVersion = 81,
    SignatureFailure = 60,
    UserUnknown = 64,
    PasswordExpired = 66,
    KeyExchangeFailure = 30,
    BadSignature = 61,
    InvalidState = 91,
    BadPublicKey = 61,
    NotSupported = 95,
    InternalError = 90,
    BadCipher = 31,
    UnsupportedAlgorithm = 82,
    BufferOverflow = 93,
    ResourceExhausted = 97,
    BadMessage = 31,
    HandshakeFailure = 30,
    CipherFailure = 30,
    BadKeyShare = 31,
    PublicKeyFailure = 60,
    AccountLocked = 65,
    ConfigurationError = 80,
    BadRecord = 32,
    CertificateUntrusted = 51,
    Unspecified = 1,
    Fatal = 99,
    Aborted = 98,
    AuthenticationFailure = 60,
    Canceled = 7,
    ProxyFailure = 20,
    ProxyRejected = 21,
    NegotiationFailure = 30,
    UnexpectedMessage = 31,
    DecryptError = 34,
    DecodeError = 33,
    Timeout = 2,
    Closed = 3,
    Reset = 4,
    SendFailure = 5,
    ReceiveFailure = 6,
    CertificateFailure = 50,
    CertificateExpired = 52,
    CertificateRevoked = 53,
    Other = 100,
}
}
