/*
 * Computes or checks a value from a secret and a hash under the given hash algorithm; disposable.
 */
using Rebex.Security.Cryptography;
using System;

namespace ccwsx
{
	internal interface IFinishedVerifier : IDisposable
	{
		bool Verify(ojrjp expected, qesll computed, pspdw<byte> label, HashingAlgorithmId hashId);
		pspdw<byte> Compute(ojrjp secret, qesll computed, HashingAlgorithmId hashId);
	}
}
