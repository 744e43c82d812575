/*
 * Byte-backed handshake message types with non-consecutive values; gaps such as 3, 6 to 7 and 9 to
 * 10 have no member.
 */
namespace ipksn {
/// <summary>
/// Defines a list of IANA handshake message types.
/// </summary>
internal enum HandshakeKind : byte {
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
    MessageHash = 254,
    /// <summary>
    /// Private0 to Private7 take the consecutive values 111 to 118.
    /// </summary>
    Private0 = 111,
    Private1 = 112,
    Private2 = 113,
    Private3 = 114,
    Private4 = 115,
    Private5 = 116,
    Private6 = 117,
    Private7 = 118
}
}
