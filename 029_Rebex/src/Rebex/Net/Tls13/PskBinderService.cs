/*
 * Computes a PSK binder. It hashes the raw transcript with the requested algorithm, then passes
 * that hash and the base key to PskBinder.Calculate and wraps the result in a BinderValue. Dispose
 * only sets a flag, after which CalculateBinder throws.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Calculates PSK binder values.
    /// </summary>
    internal class PskBinderService : IPskBinderService, IDisposable
    {
        private readonly HashServiceProvider _hashServiceProvider;

        private bool _isDisposed;

        public PskBinderService(HashServiceProvider hashServiceProvider)
        {
            if (hashServiceProvider == null)
            {
                throw new ArgumentNullException(nameof(hashServiceProvider));
            }

            _hashServiceProvider = hashServiceProvider;
            _isDisposed = false;
        }

        /// <summary>
        /// Calculates the binder value from the base key and the hash of the transcript data.
        /// </summary>
        public BinderValue CalculateBinder(SecretKey baseKey, ArrayView<byte> transcriptRawData, HashingAlgorithmId hashAlgorithm)
        {
            ThrowIfDisposed();

            // An invalid key or an empty transcript is rejected before any hash context is
            // created.
            if (!baseKey.IsValid)
            {
                throw new ArgumentException(nameof(baseKey));
            }

            if (transcriptRawData.IsEmpty)
            {
                throw new ArgumentException(nameof(transcriptRawData));
            }

            // The hash context is used only inside this block: the binder is calculated from its
            // hash value before the context is disposed.
            using (HashContext hash = _hashServiceProvider.CreateHash(hashAlgorithm))
            {
                hash.Update(transcriptRawData);
                HashValue transcriptHash = hash.Hash;
                ArrayView<byte> binder = PskBinder.Calculate(_hashServiceProvider, baseKey, transcriptHash, hashAlgorithm);
                return new BinderValue(binder);
            }
        }

        public void Dispose()
        {
            // Only the flag is set; the hash service provider passed to the constructor is not
            // disposed here.
            _isDisposed = true;
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                ThrowHelper.ThrowObjectDisposed(GetType());
            }
        }
    }
}
