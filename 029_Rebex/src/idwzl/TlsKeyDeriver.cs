/*
 * Base contract for TLS key derivation: implementations turn a protocol, label, hash choice and
 * seed into key bytes and release what they hold on Dispose.
 */
using Rebex.Security.Cryptography;
using System;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Net;

namespace idwzl
{
    /// <summary>
    /// Wrapper for contextual key generation
    /// </summary>
    internal abstract class TlsKeyDeriver : IDisposable
    {
        /// <summary>
        /// subject/deterministic label
        /// </summary>
        public const string MasterSecretLabel = "master secret";

        /// <summary>
        /// Label for the extended master secret variant of the derivation.
        /// </summary>
        public const string ExtendedMasterSecretLabel = "extended master secret";

        public abstract byte[] DeriveKey(TlsProtocol protocol, string label, SignatureHashAlgorithm hashAlgorithm, byte[] seed);

        public abstract void Dispose();
    }
}
