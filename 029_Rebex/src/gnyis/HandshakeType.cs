/*
 * Handshake message types stored as one byte; the named messages carry their TLS handshake type
 * codes, while Internal1 to Internal8 take the values 111 to 118.
 */
namespace gnyis;

enum HandshakeType : byte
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
    MessageHash = 254,
    Internal1 = 111,
    Internal2 = 112,
    Internal3 = 113,
    Internal4 = 114,
    Internal5 = 115,
    Internal6 = 116,
    Internal7 = 117,
    Internal8 = 118
}
