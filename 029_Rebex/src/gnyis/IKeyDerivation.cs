/*
 * Derives an avcgg key from secret bytes and parameters; the extra output is nullable and may come
 * back null.
 */
using System;

using Rebex.Security.Cryptography;

namespace gnyis;

interface IKeyDerivation : IDisposable
{
	avcgg DeriveKey(vesos<byte> secret, KeyDerivationParameters parameters, out vesos<byte>? extra);
}
