/*
 * Maps cipher suites and algorithm ids to hash objects. In TLS 1.3 every suite fixes its hash, for
 * example TLS_AES_256_GCM_SHA384 uses SHA-384, so a suite alone is enough input.
 */
namespace pndmn {
    using Rebex.Net.Tls13;
    using Rebex.Security.Cryptography;
    using System;
    using System.Diagnostics.CodeAnalysis;
    internal interface IHashProvider : System.IDisposable   {
        pndmn.cvcsp GetHashForSuite(Rebex.Net.Tls13.StandardCipherSuite suite);
        pndmn.cvcsp GetHashForAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
        bool IsSuiteSupported(Rebex.Net.Tls13.StandardCipherSuite suite);
        Rebex.Security.Cryptography.HashingAlgorithm CreateHashAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
        Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithmId(Rebex.Net.Tls13.StandardCipherSuite suite);
    }
}
