/*
 * Computes and checks the verify data of TLS 1.3 Finished messages for both client and server. All
 * four public methods go through CommonFinishedPskBinderEntryCalculations.CalculateVerifyData with
 * the injected hash service provider. The calculate methods validate the key and the transcript
 * hash, then return the computed bytes. The verify methods recompute the expected value from the
 * same inputs and compare it to the received bytes in constant time. Apart from a disposed flag
 * the service keeps no state, so one instance serves both the client and the server interface.
 */
using System;
using Rebex.Net.Tls13.CryptoServices.Utils;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.CryptoServices.MessageIntegrity
{
    internal class VerifyFinishedDataService : IClientVerifyFinishedDataService, IServerVerifyFinishedDataService
    {
        private readonly IHashServiceProvider _hashServiceProvider;
        private bool _disposed;

        public VerifyFinishedDataService(IHashServiceProvider hashServiceProvider)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException("hashServiceProvider");
            }
            _hashServiceProvider = hashServiceProvider;
        }

        /// <summary>
        /// Rejects a secret that is invalid or holds no bytes, and an empty transcript hash; the
        /// hashing algorithm is passed on unchecked.
        /// </summary>
        public ArrayView<byte> CalculateClientVerifyData(Secret baseKey, MessagesHash transcriptHash, HashingAlgorithmId hashingAlgorithmId)
        {
            ThrowIfDisposed();

            if (!baseKey.IsValid || baseKey.Value.IsEmpty)
            {
                throw new ArgumentException("baseKey");
            }

            if (transcriptHash.Hash.IsEmpty)
            {
                throw new ArgumentException("transcriptHash");
            }

            return calculateVerifyData(baseKey, transcriptHash, hashingAlgorithmId);
        }

        /// <summary>
        /// A mismatch returns false rather than throwing; only invalid or empty inputs throw. The
        /// comparison covers as many bytes as the computed value holds.
        /// </summary>
        public bool VerifyClientData(Secret clientHandshakeTrafficSecret, MessagesHash transcriptHash, ArrayView<byte> clientVerifyData, HashingAlgorithmId hashingAlgorithmId)
        {
            ThrowIfDisposed();

            if (!clientHandshakeTrafficSecret.IsValid || clientHandshakeTrafficSecret.Value.IsEmpty)
            {
                throw new ArgumentException("clientHandshakeTrafficSecret");
            }

            if (transcriptHash.Hash.IsEmpty)
            {
                throw new ArgumentException("transcriptHash");
            }

            if (clientVerifyData.IsEmpty)
            {
                throw new ArgumentException("clientVerifyData");
            }

            ArrayView<byte> calculatedVerifyData = calculateVerifyData(clientHandshakeTrafficSecret, transcriptHash, hashingAlgorithmId);
            // A constant-time comparison takes the same time wherever the first differing byte is,
            // so timing does not reveal how much of the received value matched.
            return ByteArrayHelper.CompareConstantTime(calculatedVerifyData.AsArray(), 0, clientVerifyData.AsArray(), 0, calculatedVerifyData.Count);
        }

        /// <summary>
        /// Same checks and calculation as the client variant; the secret passed in decides whether
        /// the result is client or server verify data.
        /// </summary>
        public ArrayView<byte> CalculateServerVerifyData(Secret baseKey, MessagesHash transcriptHash, HashingAlgorithmId hashingAlgorithmId)
        {
            ThrowIfDisposed();

            if (!baseKey.IsValid || baseKey.Value.IsEmpty)
            {
                throw new ArgumentException("baseKey");
            }

            if (transcriptHash.Hash.IsEmpty)
            {
                throw new ArgumentException("transcriptHash");
            }

            return calculateVerifyData(baseKey, transcriptHash, hashingAlgorithmId);
        }

        public bool VerifyServerData(Secret baseKey, MessagesHash transcriptHash, ArrayView<byte> serverVerifyData, HashingAlgorithmId hashingAlgorithmId)
        {
            ThrowIfDisposed();

            if (!baseKey.IsValid || baseKey.Value.IsEmpty)
            {
                throw new ArgumentException("baseKey");
            }

            if (transcriptHash.Hash.IsEmpty)
            {
                throw new ArgumentException("transcriptHash");
            }

            if (serverVerifyData.IsEmpty)
            {
                throw new ArgumentException("serverVerifyData");
            }

            ArrayView<byte> calculatedVerifyData = calculateVerifyData(baseKey, transcriptHash, hashingAlgorithmId);
            return ByteArrayHelper.CompareConstantTime(calculatedVerifyData.AsArray(), 0, serverVerifyData.AsArray(), 0, calculatedVerifyData.Count);
        }

        /// <summary>
        /// Only sets the flag; the injected hash service provider is not disposed here.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
            {
                Tls13Tools.ThrowDisposedException(GetType());
            }
        }

        protected void Dispose(bool disposing)
        {
        }

        private ArrayView<byte> calculateVerifyData(Secret baseKey, MessagesHash transcriptHash, HashingAlgorithmId hashingAlgorithmId)
        {
            return CommonFinishedPskBinderEntryCalculations.CalculateVerifyData(_hashServiceProvider, baseKey,
                transcriptHash, hashingAlgorithmId);
        }
    }
}
