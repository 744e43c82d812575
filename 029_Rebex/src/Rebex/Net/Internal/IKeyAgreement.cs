/*
 * Exposes public and private key bytes and key material, and produces a DerivedKey.
 */
using System;

namespace Rebex.Net.Internal
{
	internal interface IKeyAgreement : IDisposable
	{
		KeyMaterial KeyMaterial { get; }
		DerivedKey Derive();
		BufferSpan<byte> PublicKey { get; }
		BufferSpan<byte> PrivateKey { get; }
	}
}
