/*
 * SSH host key that exposes its public blob, algorithm, size, optional certificate and
 * fingerprint, and signs data when a private key is present.
 */
namespace swhhl {
internal interface ISshHostKey {
	byte[] Sign(byte[] data, string algorithm, bool includeHeader);
	byte[] GetPublicKeyBlob();
	Rebex.Net.SshHostKeyAlgorithm Algorithm { get; }
	string KeyAlgorithmId { get; }
	int KeySize { get; }
	Rebex.Security.Certificates.Certificate Certificate { get; }
	Rebex.Net.SshFingerprint Fingerprint { get; }
	byte[] GetPublicKey(string algorithm);
	bool HasPrivateKey { get; }
}
}
