/*
 * Two disposable interfaces: kpgal answers queries for each StandardCipherSuite and returns a list
 * of suites from hkzij, and krcbi maps a pwwvq, bytes and a HashingAlgorithmId to an hulod.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace egurq
{
	internal interface kpgal : IDisposable
	{
		patct yfwmr(StandardCipherSuite p0);

		bool bdrrx(StandardCipherSuite p0);

		jffjn wciif(StandardCipherSuite p0);

		jteev wwfxl(StandardCipherSuite p0);

		pqkzg bvhjb(StandardCipherSuite p0);

		rncag<StandardCipherSuite> hkzij();
	}
	internal interface krcbi : IDisposable
	{
		hulod ifhob(pwwvq p0, rncag<byte> p1, HashingAlgorithmId p2);
	}
}
