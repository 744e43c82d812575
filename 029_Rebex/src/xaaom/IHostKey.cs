/*
 * Host key contract: signing with an algorithm name and flag, public and encoded key bytes,
 * algorithm, size, certificate, fingerprint and a CanSign check.
 */
using Rebex.Security.Certificates;

namespace xaaom;

internal interface IHostKey
{
    byte[] Sign(byte[] data, string algorithm, bool flag);

    byte[] GetPublicKey();

    Rebex.Net.SshHostKeyAlgorithm KeyAlgorithm { get; }

    string KeyAlgorithmId { get; }

    int KeySize { get; }

    przdo.vvfjp Certificate { get; }

    Rebex.Net.SshFingerprint Fingerprint { get; }

    byte[] GetEncodedKey(string algorithm);

    bool CanSign { get; }
}
