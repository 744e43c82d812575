/*
 * Derives an ojrjp key from source bytes and parameters, also handing back an optional salt.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface IKeyDeriver : IDisposable
	{
		ojrjp DeriveKey(pspdw<byte> derivationSource, KeyDerivationParameters decodedParams, out Nullable<pspdw<byte>> salt);
	}
}
