/*
 * Disposable query surface describing, per cipher suite, support and key, IV, block and auth-tag
 * sizes, plus the list of supported suites.
 */
using System;
using Rebex.Utils;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal interface IAeadInformationProvider : IDisposable
    {
        KeySize GetKeySize(StandardCipherSuite cipherSuite);

        bool IsCipherSuiteSupported(StandardCipherSuite cipherSuite);

        IvSize GetIvSize(StandardCipherSuite cipherSuite);

        BlockSizeInBytes GetBlockSize(StandardCipherSuite cipherSuite);

        AuthTagSizeInBytes GetAuthTagSize(StandardCipherSuite cipherSuite);

        ArrayView<StandardCipherSuite> GetSupportedCipherSuites();
    }
}
