/*
 * Handshake message type codes stored as bytes; most values match the TLS handshake type numbers,
 * and 111 to 118 are extra members.
 */
namespace itdtf
{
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
        /// <summary>
        /// 254 is the TLS 1.3 code for a synthetic message-hash entry.
        /// </summary>
        MessageHash = 254,
        Private111 = 111,
        Private112 = 112,
        Private113 = 113,
        Private114 = 114,
        Private115 = 115,
        Private116 = 116,
        Private117 = 117,
        Private118 = 118
    }
}
