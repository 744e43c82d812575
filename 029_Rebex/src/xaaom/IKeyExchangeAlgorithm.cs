/*
 * Raw key agreement: publish a public key, then combine it with the peer's.
 */
using xaaom;

namespace xaaom
{
	internal interface IKeyExchangeAlgorithm
	{
		byte[] GetPublicKey();

		byte[] ComputeSharedSecret(byte[] peerPublicKey);
	}
}
