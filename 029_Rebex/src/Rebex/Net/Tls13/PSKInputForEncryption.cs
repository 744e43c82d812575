using System;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Holds a key exchange key pair together with its named group.
    /// </summary>
    internal class PSKInputForEncryption : IDisposable
    {
        /// <summary>
        /// The error message in case that the named group of the supplied keys differs from this instance.
        /// </summary>
        private const string MessageDifferentNamedGroup = "The named group of the provided keys does not match the named group of this instance.";

        /// <summary>
        /// Owned by this instance and disposed with it.
        /// </summary>
        private readonly KeyExchangeKeyPair _keyPair;

        private readonly NamedGroup _namedGroup;

        /// <summary>
        /// Dispose does not throw; only the KeyPair and NamedGroup accessors check this flag.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="PSKInputForEncryption" /> class.
        /// </summary>
        /// <param name="keyPair">The key pair.</param>
        /// <param name="namedGroup">The named group of the key pair.</param>
        public PSKInputForEncryption(KeyExchangeKeyPair keyPair, NamedGroup namedGroup)
        {
            _keyPair = keyPair;
            _namedGroup = namedGroup;

            _isDisposed = false;
        }

        /// <summary>
        /// Gets the key pair.
        /// </summary>
        public KeyExchangeKeyPair KeyPair
        {
            get
            {
                ThrowIfDisposed();
                return _keyPair;
            }
        }

        /// <summary>
        /// Gets the named group.
        /// </summary>
        public NamedGroup NamedGroup
        {
            get
            {
                ThrowIfDisposed();
                return _namedGroup;
            }
        }

        /// <summary>
        /// Gets the private key of the key pair.
        /// </summary>
        public Optional<AsymmetricKeyAlgorithm> ClientPrivateKey => _keyPair.PrivateKey;

        /// <summary>
        /// Gets the public key of the key pair.
        /// </summary>
        public ArrayView<byte> PublicKey => _keyPair.PublicKey;

        /// <summary>
        /// Gets a value indicating whether the key pair holds a private key.
        /// </summary>
        public bool HasPrivateKey => _keyPair.HasPrivateKey;

        /// <summary>
        /// Gets a value indicating whether the key pair is ephemeral.
        /// </summary>
        public bool EphemeralKeyOfferedByClient => _keyPair.IsEphemeral;

        /// <summary>
        /// Disposes the key pair.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Goes through the KeyPair property, which still works here because the flag is set
            // only after this call returns.
            if (disposing)
            {
                KeyPair.Dispose();
            }
        }

        /// <summary>
        /// Disposes the internal fields. The <see cref="PSKInputForEncryption" /> becomes invalid.
        /// </summary>
        public void Dispose()
        {
            // A repeated Dispose returns early, so the key pair is disposed once.
            if (_isDisposed)
            {
                return;
            }

            Dispose(true);

            _isDisposed = true;
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                ThrowHelper.ThrowObjectDisposed(typeof(PSKInputForEncryption));
            }
        }

        /// <summary>
        /// Creates a new instance with a key pair negotiated against the supplied peer public key.
        /// </summary>
        /// <param name="peerPublicKey">The public key of the peer.</param>
        /// <param name="role">The role of the end point.</param>
        /// <returns>The new instance of the <see cref="PSKInputForEncryption" /> class.</returns>
        public PSKInputForEncryption NegotiateClientKey(ArrayView<byte> peerPublicKey, EndPointRole role)
        {
            // The result is a new instance that owns the new key pair, so the caller must dispose
            // it; this instance stays unchanged.
            return new PSKInputForEncryption(_keyPair.CreateForPeer(peerPublicKey, _namedGroup, role), NamedGroup);
        }

        /// <summary>
        /// Derives the shared secret with the supplied keys.
        /// </summary>
        /// <param name="privatePublicServerKeys">The keys of the other side.</param>
        /// <returns>The shared secret.</returns>
        public ArrayView<byte> NegotiateServerKey(PSKInputForEncryption privatePublicServerKeys)
        {
            if (privatePublicServerKeys == null)
            {
                throw new ArgumentNullException(nameof(privatePublicServerKeys));
            }

            // Keys from different groups cannot be combined, so a mismatch is rejected before any
            // derivation.
            if (_namedGroup != privatePublicServerKeys.NamedGroup)
            {
                throw new ArgumentException(MessageDifferentNamedGroup, nameof(privatePublicServerKeys));
            }

            // Uses this instance's key pair with the other side's key pair; both have already been
            // checked to use the same group.
            return _keyPair.DeriveSharedSecret(privatePublicServerKeys.KeyPair, _namedGroup);
        }
    }
}
