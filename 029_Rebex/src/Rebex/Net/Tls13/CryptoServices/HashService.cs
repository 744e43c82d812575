/*
 * Keeps a running TLS 1.3 transcript hash: every byte passed to HashData is both fed to an
 * incremental hash transform and appended to an in-memory buffer. CurrentHash computes a hash on
 * demand and caches it in _lastHash until the next HashData call. If data arrives after a hash was
 * read, the transform is reset and replayed from the buffer before the new bytes are added. Clone
 * copies the buffer into an independent instance that replays it into its own transform. The hash
 * of empty input is memoized per algorithm in a static function shared by all instances.
 */
using System;
using System.IO;
using Rebex.Net.Tls13.CryptoServices.Extensions;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;
using MessagesHash = Rebex.Net.Tls13.PseudoRandomComputation.MessagesHash;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal sealed class HashService: IHashService, IDisposable
    {
        #region static

        /// <summary>
        /// The initializer runs before the static constructor, so the constructor receives the
        /// plain createEmptyArrayHash and replaces it with a memoized wrapper; each algorithm's
        /// empty hash is then computed at most once per process.
        /// </summary>
        private static readonly Func<HashingAlgorithmId, MessagesHash> _emptyArrayHashFunc =
            createEmptyArrayHash;

        static HashService()
        {
            _emptyArrayHashFunc =
                FuncUtils.Memoize<MessagesHash, HashingAlgorithmId>(_emptyArrayHashFunc);
        }

        #endregion

        private readonly HashingAlgorithmId _hashingAlgorithmId;
        private readonly IHashTransform _hashTransform;
        private bool _disposed;
        /// <summary>
        /// Cached result of CurrentHash. An invalid value, as set by default or by new
        /// MessagesHash(), means the hash must be recomputed.
        /// </summary>
        private MessagesHash _lastHash;
        private readonly HashingAlgorithm _hashAlgorithm;
        /// <summary>
        /// Holds every byte hashed so far, so the transform can be rebuilt after a hash was read
        /// and so Clone can copy the transcript.
        /// </summary>
        private readonly MemoryStream _hashInputData;

        public HashService(HashingAlgorithmId hashingAlgorithmId, HashingAlgorithm hashAlgorithm)
        {
            if (hashAlgorithm == null) throw new ArgumentNullException("hashAlgorithm");
            _hashingAlgorithmId = hashingAlgorithmId;
            _hashAlgorithm = hashAlgorithm;
            _hashInputData = new MemoryStream();
            _hashTransform = hashAlgorithm.CreateTransform();
            _disposed = false;
        }

        /// <summary>
        /// Used only by Clone: it owns the copied stream and builds its own algorithm from the id,
        /// then replays the copied bytes so its transform matches the source's input.
        /// </summary>
        private HashService(HashingAlgorithmId hashingAlgorithmId, MemoryStream currentData)
        {
            _hashingAlgorithmId = hashingAlgorithmId;
            _hashAlgorithm = new HashingAlgorithm(hashingAlgorithmId);
            _hashInputData = currentData;
            _hashTransform = _hashAlgorithm.CreateTransform();
            if (currentData.Length > 0)
            {
                _hashTransform.Process(currentData.GetBuffer(), 0, (int) currentData.Length);
            }
            _disposed = false;
        }

        public void Dispose()
        {
            if (_disposed) return;
            doDispose(true);
            _disposed = true;
        }

        public void HashData(ArrayView<byte> hashData)
        {
            var coalescedData = hashData.Coalesce();
            // Empty input changes nothing, so the cached hash stays valid.
            if (hashData.IsEmpty) return;
            // A valid cached hash means the transform was already used to produce it; it is reset
            // and re-fed the whole buffer so the next hash covers old and new bytes alike.
            if (_lastHash.IsValid)
            {
                _lastHash = new MessagesHash();
                if (_hashInputData.Length > 0)
                {
                    _hashTransform.Reset();
                    _hashTransform.Process(_hashInputData.GetBuffer(), 0, (int) _hashInputData.Length);
                }
            }
            // Buffer and transform get the same bytes in the same order, which keeps a later
            // replay equal to the live state.
            _hashInputData.Write(coalescedData.Array, coalescedData.Offset, coalescedData.Count);
            _hashTransform.Process(coalescedData.Array, coalescedData.Offset, coalescedData.Count);
        }

        public MessagesHash EmptyArrayHash
        {
            get { return _emptyArrayHashFunc(HashingAlgorithmId); }
        }

        /// <summary>
        /// The source stream's position is saved and restored so the copy does not disturb later
        /// writes to it; the clone's cache starts empty.
        /// </summary>
        public IHashService Clone()
        {
            var memoryStream = new MemoryStream();
            var position = _hashInputData.Position;
            _hashInputData.Position = 0;
            _hashInputData.CopyTo(memoryStream);
            _hashInputData.Position = position;
            return new HashService(HashingAlgorithmId, memoryStream);
        }

        public MessagesHash CurrentHash
        {
            get
            {
                if (!_lastHash.IsValid)
                {
                    calculateHash();
                }
                return _lastHash;
            }
        }

        public HashingAlgorithmId HashingAlgorithmId { get { return _hashingAlgorithmId; } }

        public HashSizeInBytes HashSizeInBytes
        {
            get { return _hashAlgorithm.GetHashSizeInBytes(); }
        }
        #region Private methods

        private void doDispose(bool disposing)
        {
            if (disposing)
            {
                _hashInputData.Dispose();
                _hashTransform.Dispose();
                _hashAlgorithm.Dispose();
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void throwIfDisposed()
        {
            if (_disposed) Tls13Tools.ThrowDisposedException(GetType());
        }

        private static MessagesHash createEmptyArrayHash(HashingAlgorithmId hashAlgorithmId)
        {
            using(var hash = new HashingAlgorithm(hashAlgorithmId))
                return new MessagesHash(hash.ComputeHash(Tls13CommonConstants.EMPTY_ARRAY), hashAlgorithmId);
        }

        private void calculateHash()
        {
            // With no input yet, the shared memoized empty hash is returned, so the transform is
            // never asked for a hash of nothing.
            _lastHash = _hashInputData.Length == 0
                                ? _emptyArrayHashFunc(_hashingAlgorithmId)
                                : new MessagesHash(_hashTransform.GetHash(), HashingAlgorithmId);
        }

        #endregion
    }
}
