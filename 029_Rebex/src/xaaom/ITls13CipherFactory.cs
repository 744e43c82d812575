/*
 * Extends ICipherSuiteProvider with reader and writer creation per cipher suite from sihoa
 * secrets; each has an overload that also takes a dcftt context.
 */
using System;
using Rebex.Net.Tls13;

namespace xaaom;

internal interface ITls13CipherFactory : ICipherSuiteProvider, IDisposable
{
    putsu CreateWriter(StandardCipherSuite cipherSuite, sihoa secrets, dcftt context);

    putsu CreateWriter(StandardCipherSuite cipherSuite, sihoa secrets);

    mphhf CreateReader(StandardCipherSuite cipherSuite, sihoa secrets, dcftt context);

    mphhf CreateReader(StandardCipherSuite cipherSuite, sihoa secrets);
}
