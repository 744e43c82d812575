namespace Rebex.Security.Certificates
{
	/// <summary>
	/// The algorithm of a certificate's or a key's public key. The numbers are those that callers
	/// cast (3 for ECDSA, 4 for Ed25519, 5 for ML-DSA, -1 for none); EdDsa is another name of
	/// ED25519.
	/// </summary>
	public enum KeyAlgorithm : int
	{
		Unsupported = -1,
		RSA = 0,
		DSA = 1,
		DH = 2,
		ECDsa = 3,
		ED25519 = 4,
		EdDsa = ED25519,
		MLDsa = 5,
	}
}
