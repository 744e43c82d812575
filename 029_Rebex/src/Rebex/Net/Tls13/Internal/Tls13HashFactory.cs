/*
 * Maps the five TLS 1.3 cipher suites to incremental hash objects and hash algorithm ids, and also
 * builds hashes for any given algorithm id. CreateHash by suite looks up a factory delegate and
 * returns a fresh Tls13IncrementalHash on each call, so callers own and dispose what they receive.
 * Every public member checks the disposed flag first, and Dispose can be called more than once.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13.Internal
{
    internal class Tls13HashFactory : IHashFactory, IDisposable
    {
        private const string UnsupportedCipherSuiteMessage = "Could not create Hash service. Unsupported cipher suite {0}.";
        /// <summary>
        /// Both maps list the same suites. ContainsKey and CreateHash read the first map, and
        /// GetHashAlgorithmId reads the second.
        /// </summary>
        private readonly Dictionary<StandardCipherSuite, Func<IIncrementalHash>> m_hashFactories;
        private readonly Dictionary<StandardCipherSuite, HashingAlgorithmId> m_hashingAlgorithmIdDictionary;
        private bool m_disposed;

        public Tls13HashFactory()
        {
            // Only TLS_AES_256_GCM_SHA384 selects SHA384; the other four suites use SHA256.
            m_hashFactories = new Dictionary<StandardCipherSuite, Func<IIncrementalHash>>()
            {
                {
                    StandardCipherSuite.TLS_AES_128_CCM_8_SHA256,
                    () => CreateShaHash( HashingAlgorithmId.SHA256 )
                },
                {
                    StandardCipherSuite.TLS_AES_128_CCM_SHA256,
                    () => CreateShaHash( HashingAlgorithmId.SHA256 )
                },
                {
                    StandardCipherSuite.TLS_AES_128_GCM_SHA256,
                    () => CreateShaHash( HashingAlgorithmId.SHA256 )
                },
                {
                    StandardCipherSuite.TLS_AES_256_GCM_SHA384,
                    () => CreateShaHash( HashingAlgorithmId.SHA384 )
                },
                {
                    StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256,
                    () => CreateShaHash( HashingAlgorithmId.SHA256 )
                }
            };

            m_hashingAlgorithmIdDictionary = new Dictionary<StandardCipherSuite, HashingAlgorithmId>()
            {
                { StandardCipherSuite.TLS_AES_128_CCM_8_SHA256, HashingAlgorithmId.SHA256 },
                { StandardCipherSuite.TLS_AES_128_CCM_SHA256, HashingAlgorithmId.SHA256 },
                { StandardCipherSuite.TLS_AES_128_GCM_SHA256, HashingAlgorithmId.SHA256 },
                { StandardCipherSuite.TLS_AES_256_GCM_SHA384, HashingAlgorithmId.SHA384 },
                { StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, HashingAlgorithmId.SHA256 }
            };
            m_disposed = false;
        }

        /// <summary>
        /// Creates a hash service supporting selected cipher suite.
		/// </summary>
		/// <param name="cipherSuite">Selected cipher suite.</param>
		/// <returns>Created hash service.</returns>
		/// <exception cref="T:Rebex.Net.Tls13.Tls13Exception">Unsupported <paramref name="cipherSuite"/>.</exception>
		public IIncrementalHash CreateHash( StandardCipherSuite cipherSuite )
        {
            ThrowIfDisposed();
            // An unlisted suite ends in Tls13Exception with the suite in its message.
            if( !m_hashFactories.TryGetValue( cipherSuite, out var value ) )
            {
                throw new Tls13Exception( StringUtil.Format( UnsupportedCipherSuiteMessage, cipherSuite ) );
            }

            // Invokes the delegate, so each call yields a new, independent hash state.
            return value();
        }

        /// <summary>
        /// Creates a generic hash.
		/// </summary>
		/// <param name="hashAlgorithmId">The algorithm identifier.</param>
		/// <returns>Created hash.</returns>
		public IIncrementalHash CreateHash( HashingAlgorithmId hashAlgorithmId )
        {
            ThrowIfDisposed();
            // Does not consult the suite maps; the id goes straight to a new HashingAlgorithm.
            return new Tls13IncrementalHash( hashAlgorithmId, new HashingAlgorithm( hashAlgorithmId ) );
        }

        public bool ContainsKey( StandardCipherSuite cipherSuite )
        {
            ThrowIfDisposed();
            return m_hashFactories.ContainsKey( cipherSuite );
        }

        /// <summary>
        /// Creates new instance of <see cref="T:Rebex.Security.Cryptography.HashingAlgorithm"/> class.
        /// </summary>
        /// <param name="hashAlgorithmId">The algorithm identifier.</param>
        /// <returns>New instance of hashing algorithm.</returns>
        public HashingAlgorithm CreateHashingAlgorithm( HashingAlgorithmId hashAlgorithmId )
        {
            ThrowIfDisposed();
            return CreateHashingAlgorithmInternal( hashAlgorithmId );
        }

        /// <summary>
        /// Gets the hash algorithm id for specific cipher suite.
        /// </summary>
        /// <param name="cipherSuite">Selected cipher suite.</param>
        /// <returns>
        /// Hash algorithm id.
		/// </returns>
		public HashingAlgorithmId GetHashAlgorithmId( StandardCipherSuite cipherSuite )
        {
            ThrowIfDisposed();
            // Uses the indexer, so an unlisted suite raises KeyNotFoundException rather than the
            // Tls13Exception thrown by CreateHash.
            return m_hashingAlgorithmIdDictionary[cipherSuite];
        }

        public void Dispose()
        {
            if( m_disposed )
            {
                return;
            }

            Dispose( true );
            // The flag is set after cleanup, so a second call returns at once.
            m_disposed = true;
        }

        protected void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Only the factory map is emptied. The id map stays, but ThrowIfDisposed stops
                // every reader after disposal.
                m_hashFactories.Clear();
            }
        }

        protected virtual void ThrowIfDisposed()
        {
            if( m_disposed )
            {
                ExceptionHelper.ThrowObjectDisposed( GetType() );
            }
        }

        /// <summary>
        /// Shared by every factory delegate. The new hash receives the algorithm object and
        /// disposes it when the hash itself is disposed.
        /// </summary>
        private static IIncrementalHash CreateShaHash( HashingAlgorithmId hashAlgorithmId )
        {
            HashingAlgorithm hashingAlgorithm = CreateHashingAlgorithmInternal( hashAlgorithmId );
            return new Tls13IncrementalHash( hashAlgorithmId, hashingAlgorithm );
        }

        private static HashingAlgorithm CreateHashingAlgorithmInternal( HashingAlgorithmId hashAlgorithmId )
        {
            return new HashingAlgorithm( hashAlgorithmId );
        }
    }
}
