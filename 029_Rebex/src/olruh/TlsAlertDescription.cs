/*
 * TLS alert description codes as the protocol defines them. The byte base type lets each value be
 * written as the alert's single description byte; for example, (byte)HandshakeFailure gives 40.
 */
namespace olruh { internal enum TlsAlertDescription:byte { CloseNotify=0,
UnexpectedMessage=10,
BadRecordMac=20,
DecryptionFailed=21,
RecordOverflow=22,
DecompressionFailure=30,
HandshakeFailure=40,
NoCertificate=41,
BadCertificate=42,
UnsupportedCertificate=43,
CertificateRevoked=44,
CertificateExpired=45,
CertificateUnknown=46,
IllegalParameter=47,
UnknownCa=48,
AccessDenied=49,
DecodeError=50,
DecryptError=51,
ExportRestriction=60,
ProtocolVersion=70,
InsufficientSecurity=71,
InternalError=80,
UserCanceled=90,
NoRenegotiation=100,
BadCertificateStatusResponse=113 } }
