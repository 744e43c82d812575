/*
 * Maps the TLS 1.3 cipher suites it knows to hashing algorithms and builds HashService instances
 * for them. Two dictionaries hold parallel data for the same five suites: one holds creation
 * delegates and the other holds algorithm ids. Every public method first runs CheckDisposed, which
 * calls tvosq.bdrjh once Dispose has run. Dispose clears only the delegate table.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace swhhl
{
    internal class HashServiceFactory : ggmkx, IDisposable
    {
        
        private const string UnsupportedCipherSuiteMessage = "Could not create Hash service. Unsupported cipher suite {0}.";

        
        public HashServiceFactory()
        {
            // Only TLS_AES_256_GCM_SHA384 maps to SHA384, and the other four suites use SHA256.
            // Each delegate builds a new HashingAlgorithm and HashService on every call, so
            // callers get independent instances that they must dispose.
            this.hashServiceFactories = new Dictionary<StandardCipherSuite, mrdfz<aiiwg>>
            {
                { StandardCipherSuite.TLS_AES_128_GCM_SHA256, () => HashServiceFactory.CreateHashService(HashingAlgorithmId.SHA256) },
                { StandardCipherSuite.TLS_AES_256_GCM_SHA384, () => HashServiceFactory.CreateHashService(HashingAlgorithmId.SHA384) },
                { StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, () => HashServiceFactory.CreateHashService(HashingAlgorithmId.SHA256) },
                { StandardCipherSuite.TLS_AES_128_CCM_8_SHA256, () => HashServiceFactory.CreateHashService(HashingAlgorithmId.SHA256) },
                { StandardCipherSuite.TLS_AES_128_CCM_SHA256, () => HashServiceFactory.CreateHashService(HashingAlgorithmId.SHA256) }
            };
            // This table must list the same suites with the same algorithms as the delegate table,
            // because xbugu consults only that table while qoxtm reads this one.
            this.hashAlgorithms = new Dictionary<StandardCipherSuite, HashingAlgorithmId>
            {
                {StandardCipherSuite.TLS_AES_128_GCM_SHA256, HashingAlgorithmId.SHA256},
                {StandardCipherSuite.TLS_AES_256_GCM_SHA384, HashingAlgorithmId.SHA384},
                {StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, HashingAlgorithmId.SHA256},
                {StandardCipherSuite.TLS_AES_128_CCM_8_SHA256, HashingAlgorithmId.SHA256},
                {StandardCipherSuite.TLS_AES_128_CCM_SHA256, HashingAlgorithmId.SHA256},
            };
            this.disposed = false;
        }

        
        /// <summary>
        /// An unlisted suite throws Tls13Exception with the suite formatted into
        /// UnsupportedCipherSuiteMessage; the method does not return null.
        /// </summary>
        public aiiwg ggolc(StandardCipherSuite cipherSuite)
        {
            this.CheckDisposed();

            mrdfz<aiiwg> f;
            if (!this.hashServiceFactories.TryGetValue(cipherSuite, out f))
                throw new Tls13Exception(uaoox.srcms(UnsupportedCipherSuiteMessage, cipherSuite));

            return f();
        }

        
        /// <summary>
        /// Unlike ggolc, this accepts any algorithm id, not only those tied to a listed suite.
        /// </summary>
        public aiiwg qztbr(HashingAlgorithmId algorithmId)
        {
            this.CheckDisposed();
            return new HashService(algorithmId, new HashingAlgorithm(algorithmId));
        }

        
        /// <summary>
        /// The answer comes from the delegate table, so true here means ggolc will succeed for the
        /// same suite.
        /// </summary>
        public bool xbugu(StandardCipherSuite cipherSuite)
        {
            this.CheckDisposed();
            return this.hashServiceFactories.ContainsKey(cipherSuite);
        }

        
        public HashingAlgorithm nxwru(HashingAlgorithmId algorithmId)
        {
            this.CheckDisposed();
            return HashServiceFactory.CreateHashAlgorithm(algorithmId);
        }

        
        /// <summary>
        /// The dictionary indexer is used, so an unlisted suite throws KeyNotFoundException rather
        /// than the Tls13Exception that ggolc raises. Calling xbugu first avoids that.
        /// </summary>
        public HashingAlgorithmId qoxtm(StandardCipherSuite cipherSuite)
        {
            this.CheckDisposed();
            return this.hashAlgorithms[cipherSuite];
        }

        
        public void Dispose()
        {
            
            if (this.disposed)
            {
                
                return;
            }

            
            this.Dispose(true);
            
            this.disposed = true;
            
        }

        
        /// <summary>
        /// Only the delegate table is cleared, and the algorithm map keeps its entries.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.hashServiceFactories.Clear();
            }
        }
        
        protected virtual void CheckDisposed()
        {
            if (this.disposed)
            {
                tvosq.bdrjh(this.GetType());
            }
        }

        
        private static aiiwg CreateHashService(HashingAlgorithmId algorithmId)
        {
            var hashAlg = HashServiceFactory.CreateHashAlgorithm(algorithmId);
            return new HashService(algorithmId, hashAlg);
        }

        
        private static HashingAlgorithm CreateHashAlgorithm(HashingAlgorithmId algorithmId)
        {
            return new HashingAlgorithm(algorithmId);
        }

        
        private readonly Dictionary<StandardCipherSuite, mrdfz<aiiwg>> hashServiceFactories;
        
        private readonly Dictionary<StandardCipherSuite, HashingAlgorithmId> hashAlgorithms;

        
        private bool disposed;
    }
}
