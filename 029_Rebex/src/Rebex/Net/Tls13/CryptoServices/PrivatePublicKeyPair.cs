/*
 * Holds a key exchange key pair: the algorithm id, an optional private key and the public key
 * bytes. The public key is required and may not be empty, while the private key may be absent.
 * Disposing disposes the private key if there is one; the key getters throw after that.
 */
using System;
using Rebex.Net.Tls13.Utils;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal class PrivatePublicKeyPair: IDisposable
    {
        [ReadOnlyField]
        private Optional<AsymmetricKeyAlgorithm> _privateKey;
        [ReadOnlyField]
        private ArrayView<byte> _publicKey;
        private readonly AsymmetricKeyAlgorithmId _asymmetricKeyAlgorithmId;
        private bool _disposed;

        public PrivatePublicKeyPair(AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, Optional<AsymmetricKeyAlgorithm> privateKey, ArrayView<byte> publicKey)
        {
            // An empty public key is reported as ArgumentNullException, the same exception a
            // missing key would raise.
            if (publicKey.IsEmpty) throw new ArgumentNullException("publicKey");
            _asymmetricKeyAlgorithmId = asymmetricKeyAlgorithmId;
            _privateKey = privateKey;
            _publicKey = publicKey;
            _disposed = false;
        }

        public AsymmetricKeyAlgorithmId AsymmetricKeyAlgorithmId { get { return _asymmetricKeyAlgorithmId; } }

        public Optional<AsymmetricKeyAlgorithm> PrivateKey
        {
            get
            {
                ThrowIfDisposed();
                return _privateKey;
            }
        }

        public ArrayView<byte> PublicKey
        {
            get
            {
                ThrowIfDisposed();
                return _publicKey;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The private key is read through the checked getter, which still succeeds because
                // the disposed flag is set only after this method returns.
                var privateKey = PrivateKey;
                // An absent private key needs no cleanup, so the empty branch does nothing; the
                // public key bytes are left untouched.
                privateKey.Match(
                    algorithm => algorithm.Dispose(),
                     () => {});
            }
        }

        #region IDisposable interface implementation
        public void Dispose()
        {
            if (_disposed) return;
            Dispose(true);
            _disposed = true;
        }

        #endregion

        #region Protected
        protected virtual void ThrowIfDisposed()
        {
            if (_disposed) Tls13Tools.ThrowDisposedException(typeof(PrivatePublicKeyPair));
        }
        #endregion
    }
}
