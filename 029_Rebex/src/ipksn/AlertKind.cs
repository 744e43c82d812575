/*
 * Enumerates TLS alert descriptions with the consecutive values 1 through 15; no member is zero,
 * so a default AlertKind matches no name.
 */
namespace ipksn {
/// <summary>
/// TLS Alert descriptions.
/// </summary>
internal enum AlertKind {
    CloseNotify = 1,
    UnexpectedMessage = 2,
    BadRecordMac = 3,
    RecordOverflow = 4,
    HandshakeFailure = 5,
    BadCertificate = 6,
    UnsupportedCertificate = 7,
    CertificateRevoked = 8,
    CertificateExpired = 9,
    CertificateUnknown = 10,
    IllegalParameter = 11,
    UnknownCa = 12,
    AccessDenied = 13,
    DecodeError = 14,
    DecryptError = 15
}
}
