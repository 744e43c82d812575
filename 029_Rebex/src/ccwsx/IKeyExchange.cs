/*
 * Creates a key share, and computes a shared secret from a key pair and a peer public key.
 */
namespace ccwsx
{
	using System;

	internal interface IKeyExchange : IDisposable
	{
		lguul CreateKeyShare(vvgsq agreement, ydxlt publicKey, ahqsd requestParams);
		ymvwf<bzljz> ComputeSharedSecret(ymvwf<lguul> keyPair, pspdw<byte> publicKey, agngs responseParams);
	}
}
