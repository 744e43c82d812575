/*
 * Declares a disposable source of TLS credentials, queried by request and given the permitted key
 * algorithms, plus the one-byte handshake message type codes.
 */
using System;
using Rebex.Security.Cryptography;
namespace Rebex.Networking.Tls13
{
    internal interface ITlsCredentialProvider : IDisposable
    {
        TlsCredential GetCredential(TlsCredentialRequest request, TlsList<AsymmetricKeyAlgorithm> allowedAlgorithms);
        bool HasCredential(TlsCredentialRequest request);
    }
    internal enum TlsHandshakeType : byte
    {
        /// <summary>
        /// These codes match the TLS handshake type numbers on the wire, so changing them breaks
        /// message parsing.
        /// </summary>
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
        /// Stands for the TLS 1.3 synthetic message that replaces a hashed ClientHello in the
        /// transcript.
        /// </summary>
        MessageHash = 254,
        InternalMessage0 = 111,
        InternalMessage1 = 112,
        InternalMessage2 = 113,
        InternalMessage3 = 114,
        InternalMessage4 = 115,
        InternalMessage5 = 116,
        InternalMessage6 = 117,
        InternalMessage7 = 118,
    }
}
