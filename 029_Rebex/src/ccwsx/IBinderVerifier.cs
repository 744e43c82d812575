/*
 * Computes or checks a value from a secret and a transcript hash under a given hash algorithm;
 * callers must dispose it.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	internal interface IBinderVerifier : IDisposable
	{
		bool Verify(ojrjp secret, qesll transcriptHash, pspdw<byte> expected, HashingAlgorithmId hashId);
		pspdw<byte> Compute(ojrjp secret, qesll transcriptHash, HashingAlgorithmId hashId);
	}
}
