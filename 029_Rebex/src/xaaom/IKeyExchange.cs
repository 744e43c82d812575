/*
 * Derives a shared secret from the peer's key share and derivation parameters, and may return its
 * own key share.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface IKeyExchange : IDisposable
	{
		kwcng DeriveSharedSecret(pwmph<byte> peerKeyShare, KeyDerivationParameters parameters, out pwmph<byte>? ownKeyShare);
	}
}
