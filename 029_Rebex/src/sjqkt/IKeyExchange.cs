namespace sjqkt;

/// <summary>
/// ComputeSharedSecret maps a byte array to a new byte array.
/// </summary>
internal interface IKeyExchange
{
	byte[] GetPublicKey();

	byte[] ComputeSharedSecret(byte[] peerPublicKey);
}
