namespace ipksn
{
	/// <summary>
	/// Provides a cryptographic service that takes the group generator value and a secret
	/// mpint and computes a Diffie-Hellman public key.
	/// </summary>
	internal interface IKeyExchange
	{
		byte[] GetPublicKey();
		byte[] ComputeSharedSecret(byte[] peerPublicKey);
	}
}
