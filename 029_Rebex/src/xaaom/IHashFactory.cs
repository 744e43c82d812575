/*
 * Creates incremental hashes and hash algorithms by cipher suite or algorithm id, maps a suite to
 * its hash id, and reports whether a suite is supported.
 */
using System;

using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

using xaaom;

namespace xaaom
{
	internal interface IHashFactory : IDisposable
	{
		IIncrementalHash CreateIncrementalHash(StandardCipherSuite cipherSuite);

		IIncrementalHash CreateIncrementalHash(HashingAlgorithmId algorithmId);

		bool IsSupported(StandardCipherSuite cipherSuite);

		HashingAlgorithm CreateHashAlgorithm(HashingAlgorithmId algorithmId);

		HashingAlgorithmId GetHashAlgorithmId(StandardCipherSuite cipherSuite);
	}
}
