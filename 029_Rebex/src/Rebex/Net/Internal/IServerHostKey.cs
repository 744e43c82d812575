/*
 * Describes a server host key that signs data for a named algorithm, optionally with its
 * certificate, and exposes its public key bytes, size, certificate and fingerprint.
 */
using Rebex.Security.Certificates;

namespace Rebex.Net.Internal;

internal interface IServerHostKey
{
	byte[] Sign(byte[] data, string algorithm, bool useCertificate);

	byte[] GetPublicKey();

	SshHostKeyAlgorithm Algorithm { get; }

	string KeyAlgorithmId { get; }

	int KeySize { get; }

	Certificate Certificate { get; }

	SshFingerprint Fingerprint { get; }

	byte[] GetPublicKey(string algorithm);

	bool HasPrivateKey { get; }
}
