/*
 * Describes a host key that can sign data, export its public key (optionally for a given algorithm
 * id), and report its algorithm, size, certificate, fingerprint and whether a private key is
 * present.
 */
using Rebex.Net;
using Rebex.Security.Certificates;
using Certificate = Rebex.Security.Certificates.Certificate;
using Rebex.Security.Cryptography;

namespace fenronix
{
    internal interface IHostKey
    {
        byte[] CreateSignature(byte[] data, string algorithmId, bool raw);

        byte[] GetPublicKey();

        SshHostKeyAlgorithm KeyAlgorithm { get; }

        string KeyAlgorithmId { get; }

        int KeySize { get; }

        Certificate Certificate { get; }

        SshFingerprint Fingerprint { get; }

        byte[] GetPublicKey(string algorithmId);

        bool HasPrivateKey { get; }
    }
}
