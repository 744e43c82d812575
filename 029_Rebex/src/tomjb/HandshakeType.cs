/*
 * Byte handshake message type codes as sent in TLS handshake headers, plus Internal111 to
 * Internal118 with values 111–118, which lie between the standard codes and MessageHash at 254.
 */
namespace tomjb;

internal enum HandshakeType : byte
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
    Internal111 = 111,
    Internal112 = 112,
    Internal113 = 113,
    Internal114 = 114,
    Internal115 = 115,
    Internal116 = 116,
    Internal117 = 117,
    Internal118 = 118
}
