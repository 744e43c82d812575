/*
 * Creates transcript hashes, from either a cipher suite or a hash algorithm, and HMAC calculators.
 * GetHashAlgorithm maps a suite to its hash.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Internal
{
	internal interface IHashProvider : IDisposable
	{
		ITranscriptHash CreateTranscriptHash(StandardCipherSuite suite);
		ITranscriptHash CreateTranscriptHash(HashingAlgorithmId algorithm);
		bool IsSupported(StandardCipherSuite suite);
		HmacCalculator CreateHmac(HashingAlgorithmId algorithm);
		HashingAlgorithmId GetHashAlgorithm(StandardCipherSuite suite);
	}
}
