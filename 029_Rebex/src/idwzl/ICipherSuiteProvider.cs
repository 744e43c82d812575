/*
 * For each TLS 1.3 cipher suite, looks up its parameters and its encryption, MAC and hash
 * algorithms. It also reports whether a suite is supported and lists all suites.
 */
using System;
using Rebex.Net.Tls13;

namespace idwzl
{
	internal interface ICipherSuiteProvider : IDisposable
	{

		pcvxs GetCipherParameters(StandardCipherSuite suite);

		bool IsSupported(StandardCipherSuite suite);

		xsfzy GetEncryptionAlgorithm(StandardCipherSuite suite);

		phzlm GetMacAlgorithm(StandardCipherSuite suite);

		sfjwx GetHashAlgorithm(StandardCipherSuite suite);


		supgy<StandardCipherSuite> GetCipherSuites();
	}
}
