/*
 * A running transcript hash fed by Update. It exposes its algorithm, hasher, initial and current
 * hash values, and Clone returns a separate ITranscriptHash.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Internal
{
	internal interface ITranscriptHash : IDisposable
	{
		HashValue CurrentHash { get; }
		HashingAlgorithmId Algorithm { get; }
		Hasher Hasher { get; }
		void Update(BufferSpan<byte> data);
		HashValue InitialHash { get; }
		ITranscriptHash Clone();
	}
}
