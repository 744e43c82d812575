/*
 * Computes and verifies handshake Finished data from a secret, a transcript hash and a hashing
 * algorithm.
 */
using System;

using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface IFinishedCalculator : IDisposable
	{
		bool VerifyFinished(kwcng secret, dpeac transcriptHash, pwmph<byte> verifyData, HashingAlgorithmId algorithmId);

		pwmph<byte> ComputeFinished(kwcng secret, dpeac transcriptHash, HashingAlgorithmId algorithmId);
	}
}
