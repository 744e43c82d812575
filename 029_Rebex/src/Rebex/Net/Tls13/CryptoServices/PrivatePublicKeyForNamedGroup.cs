/*
 * Pairs a private and public key pair with the named group it was generated for, so that both
 * travel together through the key exchange. The pass-through properties read the wrapped pair
 * directly; PrivateKey and PublicKey still throw after disposal through the pair's own check.
 * Disposing this object disposes the wrapped pair and, through it, any private key.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using AsymmetricKeyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithm;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13.CryptoServices
{
    internal class PrivatePublicKeyForNamedGroup: IDisposable
    {
        private readonly PrivatePublicKeyPair _privatePublicKeyPair;
        private readonly NamedGroup _namedGroup;
        private bool _disposed;

        /// <summary>
        /// No null check is made, so a null pair fails only when its members are first read or when
        /// this object is disposed.
        /// </summary>
        public PrivatePublicKeyForNamedGroup(PrivatePublicKeyPair privatePublicKeyPair, NamedGroup namedGroup)
        {
            _privatePublicKeyPair = privatePublicKeyPair;
            _namedGroup = namedGroup;
            _disposed = false;
        }

        public PrivatePublicKeyPair PrivatePublicKeyPair
        {
            get 
            {
                ThrowIfDisposed();
                return _privatePublicKeyPair;
            }
        }

        public NamedGroup NamedGroup
        {
            get
            {
                ThrowIfDisposed();
                return _namedGroup;
            }
        }

        public global::Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AsymmetricKeyAlgorithmId
        {
            // Unlike the other properties, this one performs no disposed check at either level and
            // keeps working after Dispose.
            get { return _privatePublicKeyPair.AsymmetricKeyAlgorithmId; }
        }

        public Optional<AsymmetricKeyAlgorithm> PrivateKey
        {
            get { return _privatePublicKeyPair.PrivateKey; }
        }


        public ArrayView<byte> PublicKey
        {
            get { return _privatePublicKeyPair.PublicKey; }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Reads through the checked property; this works because _disposed becomes true
                // only after this call returns.
                this.PrivatePublicKeyPair.Dispose();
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
            if (_disposed) Tls13Tools.ThrowDisposedException(typeof(PrivatePublicKeyForNamedGroup));
        }
        #endregion
    }
}
