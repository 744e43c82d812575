/*
 * Answers per-cipher-suite queries: whether a suite is supported, its suite, hash, key and cipher
 * info, and the list of supported suites; both IAeadFactory and IRecordProtectionFactory extend
 * it.
 */
using System;

using Rebex.Net.Tls13;

namespace gnyis;

interface ICipherSuiteProvider : IDisposable
{
	usfxz GetSuiteInfo(StandardCipherSuite cipherSuite);
	bool IsSupported(StandardCipherSuite cipherSuite);
	ffflp GetHashInfo(StandardCipherSuite cipherSuite);
	gklre GetKeyInfo(StandardCipherSuite cipherSuite);
	qtynq GetCipherInfo(StandardCipherSuite cipherSuite);
	vesos<StandardCipherSuite> GetSupportedSuites();
}
