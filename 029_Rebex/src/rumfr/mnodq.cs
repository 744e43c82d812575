/*
 * A disposable contract linking cipher suites to hashing. rtuhd gives the HashingAlgorithmId for a
 * suite. eedao and ioxuk return a disposable jcaus from a suite or from an id, and buqgs tests a
 * suite.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface mnodq : IDisposable
	{
		jcaus eedao(Rebex.Net.Tls13.StandardCipherSuite p0);

		jcaus ioxuk(HashingAlgorithmId p0);

		bool buqgs(Rebex.Net.Tls13.StandardCipherSuite p0);

		olqag sdydu(HashingAlgorithmId p0);

		HashingAlgorithmId rtuhd(Rebex.Net.Tls13.StandardCipherSuite p0);
	}
}
