/*
 * One-byte TLS 1.3 alert codes. Compared with TlsAlertDescription, this set drops codes 21, 30,
 * 41, 60 and 100 and adds 86, 109, 110, 113, 115, 116 and 120.
 */
namespace pndmn {
    internal enum Tls13AlertDescription : byte{CloseNotify=0,UnexpectedMessage=10,BadRecordMac=20,RecordOverflow=22,HandshakeFailure=40,BadCertificate=42,UnsupportedCertificate=43,CertificateRevoked=44,CertificateExpired=45,CertificateUnknown=46,IllegalParameter=47,UnknownCa=48,AccessDenied=49,DecodeError=50,DecryptError=51,ProtocolVersion=70,InsufficientSecurity=71,InternalError=80,InappropriateFallback=86,UserCanceled=90,MissingExtension=109,UnsupportedExtension=110,UnrecognizedName=112,BadCertificateStatusResponse=113,UnknownPskIdentity=115,CertificateRequired=116,NoApplicationProtocol=120}
}
