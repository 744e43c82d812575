/*
 * Declares two interfaces: one exposes a ulong value, and a disposable one maps
 * StandardCipherSuite or HashingAlgorithmId inputs to results.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace egurq
{
	internal interface ffhez
	{
		ulong ihwmg { get; }
	}
	internal interface ffqtg : IDisposable
	{
		uevaz xazbt(StandardCipherSuite p0);

		uevaz atcza(HashingAlgorithmId p0);

		bool fdthl(StandardCipherSuite p0);

		jooyq tyafv(HashingAlgorithmId p0);

		HashingAlgorithmId yvear(StandardCipherSuite p0);
	}
}
