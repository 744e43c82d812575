/*
 * Disposable shared secret from which a key is derived using a salt and derivation parameters,
 * with an optional span returned through an out parameter.
 */
using System;
using Rebex;
using Rebex.Security.Cryptography;

namespace idwzl
{

	internal interface ISharedSecret : IDisposable
	{

		npcyc DeriveKey(supgy<byte> salt, KeyDerivationParameters parameters, out supgy<byte>? output);
	}
}
