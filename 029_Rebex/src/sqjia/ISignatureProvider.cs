/*
 * Disposable signer producing arzhq from siamj input, message bytes and a hash algorithm.
 */
using System;

namespace sqjia
{
	internal interface ISignatureProvider : IDisposable
	{
		arzhq Sign(siamj ingress, mgcxh<byte> msg, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
	}
}
