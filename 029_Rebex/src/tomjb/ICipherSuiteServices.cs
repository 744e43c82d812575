/*
 * Per-suite lookup for TLS 1.3 StandardCipherSuite values: cipher, hash, key derivation and suite
 * info, plus IsSupported and the list of supported suites.
 */
using System;
using Rebex.Net.Tls13;

namespace tomjb;

internal interface ICipherSuiteServices : IDisposable
{
    lzxsb GetCipherAlgorithm(StandardCipherSuite suite);
    bool IsSupported(StandardCipherSuite suite);
    qiwdy GetHashAlgorithm(StandardCipherSuite suite);
    olrmp GetKeyDerivation(StandardCipherSuite suite);
    tgwys GetSuiteInfo(StandardCipherSuite suite);
    ecugd<StandardCipherSuite> GetSupportedSuites();
}
