/*
 * Per-cipher-suite lookup of key exchange, hash algorithm, cipher and key derivation, plus an
 * IsSupported check and the list of available suites from GetCipherSuites.
 */
using System;
using Rebex.Net.Tls13;

namespace xaaom;

internal interface ICipherSuiteProvider : IDisposable
{
    yeqme GetKeyExchange(StandardCipherSuite cipherSuite);

    bool IsSupported(StandardCipherSuite cipherSuite);

    smuyf GetHashAlgorithm(StandardCipherSuite cipherSuite);

    iigeu GetCipher(StandardCipherSuite cipherSuite);

    zubfs GetKeyDerivation(StandardCipherSuite cipherSuite);

    pwmph<StandardCipherSuite> GetCipherSuites();
}
