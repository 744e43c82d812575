/*
 * Host key contract: it signs data under a named algorithm, with an option for raw output, and
 * exposes the public key, algorithm, size, certificate, fingerprint and whether a private key is
 * present.
 */
namespace snsrg
{
using Rebex.Net;
using Rebex.Security.Certificates;
using Certificate = Rebex.Security.Certificates.Certificate;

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
