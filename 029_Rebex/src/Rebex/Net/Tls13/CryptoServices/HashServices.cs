/*
 * Maps each supported TLS 1.3 cipher suite to its hash and hands out a new TrackedHash, wrapping a
 * new HashingAlgorithm, on every call. One map holds factory lambdas for Create and Contains, and
 * the other holds algorithm ids for GetHashingAlgorithm. Create by id skips both maps. Once
 * disposed, every public member except Dispose throws.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal class HashServices : IHashServices, IDisposable
    {
        /// <summary>
        /// The {0} placeholder receives the rejected cipher suite in Create.
        /// </summary>
        private const string c_hashNotFound = "Could not create Hash service. Unsupported cipher suite {0}.";

        /// <summary>
        /// Lambdas rather than stored instances, so each Create call gets its own hash object. Keep
        /// these keys in step with m_hashIds, or Contains can report a suite that
        /// GetHashingAlgorithm cannot resolve.
        /// </summary>
        private readonly Dictionary<StandardCipherSuite, Func<IHash>> m_hashFunctions;
        private readonly Dictionary<StandardCipherSuite, HashingAlgorithmId> m_hashIds;

        private bool m_disposed;

        public HashServices()
        {
            // Four suites map to SHA256 and one to SHA384, the same pairing that m_hashIds
            // repeats.
            m_hashFunctions = new Dictionary<StandardCipherSuite, Func<IHash>>
            {
                { StandardCipherSuite.TLS_AES_128_GCM_SHA256, () => CreateHash(HashingAlgorithmId.SHA256) },
                { StandardCipherSuite.TLS_AES_256_GCM_SHA384, () => CreateHash(HashingAlgorithmId.SHA384) },
                { StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, () => CreateHash(HashingAlgorithmId.SHA256) },
                { StandardCipherSuite.TLS_AES_128_CCM_SHA256, () => CreateHash(HashingAlgorithmId.SHA256) },
                { StandardCipherSuite.TLS_AES_128_CCM_8_SHA256, () => CreateHash(HashingAlgorithmId.SHA256) }
            };

            m_hashIds = new Dictionary<StandardCipherSuite, HashingAlgorithmId>
            {
                { StandardCipherSuite.TLS_AES_128_GCM_SHA256, HashingAlgorithmId.SHA256 },
                { StandardCipherSuite.TLS_AES_256_GCM_SHA384, HashingAlgorithmId.SHA384 },
                { StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, HashingAlgorithmId.SHA256 },
                { StandardCipherSuite.TLS_AES_128_CCM_SHA256, HashingAlgorithmId.SHA256 },
                { StandardCipherSuite.TLS_AES_128_CCM_8_SHA256, HashingAlgorithmId.SHA256 }
            };
        }

        /// <inheritdoc />
        public IHash Create(StandardCipherSuite cipherSuite)
        {
            VerifyDisposed();

            // An unknown suite becomes a Tls13Exception naming the suite, not a
            // KeyNotFoundException.
            if (!m_hashFunctions.TryGetValue(cipherSuite, out var factory))
                throw new Tls13Exception(SR.Format(c_hashNotFound, cipherSuite));

            return factory();
        }

        /// <inheritdoc />
        public IHash Create(HashingAlgorithmId hashingAlgorithmId)
        {
            VerifyDisposed();

            // Builds the hash directly from the id, so it works for any id HashingAlgorithm
            // accepts, with or without a matching suite.
            return new TrackedHash(hashingAlgorithmId, CreateHashingAlgorithm(hashingAlgorithmId));
        }

        /// <inheritdoc />
        public bool Contains(StandardCipherSuite cipherSuite)
        {
            VerifyDisposed();

            return m_hashFunctions.ContainsKey(cipherSuite);
        }
        /// <inheritdoc />
        public HashingAlgorithm Algorithm(HashingAlgorithmId id)
        {
            VerifyDisposed();

            return CreateHashingAlgorithm(id);
        }

        public HashingAlgorithmId GetHashingAlgorithm(StandardCipherSuite cipherSuite)
        {
            VerifyDisposed();

            // The Dictionary indexer throws KeyNotFoundException for a suite not in the map,
            // unlike Create.
            return m_hashIds[cipherSuite];
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Makes a second Dispose call a no-op.
            if (m_disposed)
                return;

            InternalDispose(true);
            m_disposed = true;
        }

        protected void InternalDispose(bool disposing)
        {
            if (!disposing)
                return;

            // Only the factory map is cleared; m_hashIds is left as is, but VerifyDisposed blocks
            // access to it afterwards anyway.
            m_hashFunctions.Clear();
        }

        protected virtual void VerifyDisposed()
        {
            if (m_disposed)
                ThrowHelper.ThrowObjectDisposed(GetType());
        }

        /// <summary>
        /// Produces the same kind of object as Create by id, so both paths give interchangeable
        /// TrackedHash instances.
        /// </summary>
        private static IHash CreateHash(HashingAlgorithmId hashingAlgorithmId)
        {
            HashingAlgorithm hashingAlgorithm = CreateHashingAlgorithm(hashingAlgorithmId);
            return new TrackedHash(hashingAlgorithmId, hashingAlgorithm);
        }

        private static HashingAlgorithm CreateHashingAlgorithm(HashingAlgorithmId hashingAlgorithmId)
        {
            var hashingAlgorithm = new HashingAlgorithm(hashingAlgorithmId);
            return hashingAlgorithm;
        }
    }
}
