namespace xaaom;

/// <summary>
/// TLS handshake message types as byte codes, with explicit gaps, plus MessageHash at 254;
/// Internal1 to Internal8 take 111 to 118.
/// </summary>
internal enum TlsHandshakeType : byte
{
    HelloRequest,
    ClientHello,
    ServerHello,
    NewSessionTicket = 4,
    EndOfEarlyData,
    EncryptedExtensions = 8,
    Certificate = 11,
    CertificateRequest = 13,
    CertificateVerify = 15,
    Finished = 20,
    KeyUpdate = 24,
    MessageHash = 254,
    Internal1 = 111,
    Internal2,
    Internal3,
    Internal4,
    Internal5,
    Internal6,
    Internal7,
    Internal8
}
