/*
 * Key agreement that produces a shared secret either from a peer key plus a local key pair or from
 * a KEM encapsulation; Supports tests whether a key pair can be used.
 */
using System;
using Rebex.Security.Cryptography;

namespace idwzl
{

	internal interface IKeyAgreement : IDisposable
	{

		ISharedSecret Agree(bhxnk peerPublicKey, nxfcx locallyGeneratedKeyPair, kfstl<AsymmetricKeyAlgorithm> secondaryPeerPublicKey);

		ISharedSecret Agree(bhxnk peerPublicKey, hxmyc encapsulation);

		bool Supports(nxfcx keyPair);
	}
}
