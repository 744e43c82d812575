/*
 * Exposes key material and details: the public key bytes, either overall or for a given algorithm
 * id, CreateSignature over data with an algorithm id and a raw flag, plus algorithm, size,
 * certificate, fingerprint and HasPrivateKey.
 */
namespace ipksn
{
	internal interface IHostKey
	{
		byte[] CreateSignature(byte[] data, string algorithmId, bool raw);
		byte[] GetPublicKey();
		Rebex.Net.SshHostKeyAlgorithm KeyAlgorithm { get; }
		string KeyAlgorithmId { get; }
		int KeySize { get; }
		Rebex.Security.Certificates.Certificate Certificate { get; }
		Rebex.Net.SshFingerprint Fingerprint { get; }
		byte[] GetPublicKey(string algorithmId);
		bool HasPrivateKey { get; }
	}
}
