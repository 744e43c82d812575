/*
 * Pairs a TLS cipher suite with its symmetric cipher, hash algorithm and flags for salt, implicit
 * nonce and elliptic-curve use, all set once through private setters; the alias makes
 * HashAlgorithmType mean the qgyzs type instead of the System.Security.Authentication enum.
 */
using System.Security.Authentication;
using HashAlgorithmType = global::qgyzs.HashAlgorithmType;
namespace Rebex.Net
{
#pragma warning disable 1591
    internal class CipherSuiteData
    {
        public TlsCipherSuite TlsCipherSuite { get; private set; }
        public CipherAlgorithmType SymmetricAlgorithmType { get; private set; }
        public HashAlgorithmType HashAlgorithmType { get; private set; }
        public bool SaltEnable { get; private set; }
        public bool ImplicitNonceEnable { get; private set; }
        public bool IsEcc { get; private set; }

        /// <summary>
        /// Copies each argument into its matching property without validation, so any combination
        /// passed is stored exactly as given.
        /// </summary>
        public CipherSuiteData(TlsCipherSuite tlsCipherSuite, CipherAlgorithmType cipherAlgorithmType, HashAlgorithmType hashAlgorithmType, bool saltEnable, bool implicitNonceEnable, bool isEcc)
        {
            TlsCipherSuite = tlsCipherSuite;
            SymmetricAlgorithmType = cipherAlgorithmType;
            HashAlgorithmType = hashAlgorithmType;
            SaltEnable = saltEnable;
            ImplicitNonceEnable = implicitNonceEnable;
            IsEcc = isEcc;
        }
    }
#pragma warning restore 1591
}
