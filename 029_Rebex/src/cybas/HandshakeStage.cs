/*
 * Byte-sized markers for TLS handshake progress, ordered from Start to Done.
 */
namespace cybas;
internal enum HandshakeStage : byte
{
    Start = 0,
    ClientHello = 1,
    ServerHello = 2,
    EncryptedExtensions = 3,
    Certificate = 4,
    CertificateVerify = 5,
    Finished = 6,
    KeyUpdate = 7,
    Done = 8,
}
