/*
 * Exposes a running hash with its algorithm and hasher, copies the hash into a buffer, and can
 * clone itself.
 */
using System;
using Rebex.Security.Cryptography;

namespace ccwsx
{
	using Rebex.Net.Tls13;

	internal interface ITranscriptHash : IDisposable
	{
		qesll CurrentHash { get; }
		HashingAlgorithmId HashAlgorithm { get; }
		zvlbl Hasher { get; }
		void GetHash(pspdw<byte> outHash);
		qesll HelloRetryHash { get; }
		ITranscriptHash Clone();
	}
}
