using System;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;
using ConnectionEnd = global::ccwsx.ConnectionEnd;

namespace Rebex.Net.Tls13
{
	/// <summary>Base class for key exchange key pairs.</summary>
	internal abstract class ServerPrivatePublicKey : IDisposable
	{
		/// <summary>
		/// The public key, key material and KEM provider are marked sensitive together because all
		/// three take part in deriving the shared secret.
		/// </summary>
		[SensitiveData]
		private BufferView<byte> _publicKey;
		[SensitiveData]
		private ReadOnlySpecialContainer<AsymmetricKeyAlgorithm> _privatePublicKeyMaterial;
		[SensitiveData]
		private ReadOnlySpecialContainer<KemProvider> _kemProvider;
		private bool _usesHybrid;
		private bool _isDisposed;
		private bool _hasPublicKey;
		private bool _hasEcNamedGroup;

		/// <summary>Creates the key for the provided peer public key.</summary>
		/// <param name="peerPublicKey">The public key of the peer.</param>
		/// <param name="namedGroup">The named group used for key exchange.</param>
		/// <param name="connectionEnd">The side of the connection.</param>
		/// <returns>The created key.</returns>
		public abstract ServerPrivatePublicKey CreatePeerKey(BufferView<byte> peerPublicKey, NamedGroup namedGroup, ConnectionEnd connectionEnd);

		/// <summary>Initializes a new instance of the <see cref="ServerPrivatePublicKey"/> class.</summary>
		/// <param name="publicKey">The public key.</param>
		protected ServerPrivatePublicKey(BufferView<byte> publicKey)
		{
			_publicKey = publicKey;
			// Starts as the special null; subclasses assign real material, and Dispose releases it
			// only when it is not the null.
			_privatePublicKeyMaterial = SpecialContainer.CreateNull<AsymmetricKeyAlgorithm>();
			_kemProvider = SpecialContainer.CreateNull<KemProvider>();
			_usesHybrid = false;
			// An empty buffer counts as no public key; KEM keys on the server side are created
			// with an empty key.
			_hasPublicKey = publicKey.Length > 0;
			_hasEcNamedGroup = false;
			_isDisposed = false;
		}

		/// <summary>Whether this instance uses hybrid.</summary>
		public bool UsesHybrid
		{
			get
			{
				return _usesHybrid;
			}
			set
			{
				_usesHybrid = value;
			}
		}

		/// <summary>The public key.</summary>
		public BufferView<byte> PublicKey => _publicKey;

		/// <summary>The <see cref="AsymmetricKeyAlgorithm"/> instance containing the key pair.</summary>
		public ReadOnlySpecialContainer<AsymmetricKeyAlgorithm> PrivatePublicKeyMaterial
		{
			get => _privatePublicKeyMaterial;
			protected set => _privatePublicKeyMaterial = value;
		}

		/// <summary>The key encapsulation provider, if any.</summary>
		public ReadOnlySpecialContainer<KemProvider> KemProvider
		{
			get => _kemProvider;
			set => _kemProvider = value;
		}

		/// <summary>Whether the key pair has a non-empty public key.</summary>
		public bool HasPublicKey
		{
			get => _hasPublicKey;
			protected set => _hasPublicKey = value;
		}

		/// <summary>Whether the key has elliptic curve named group.</summary>
		public bool HasEcNamedGroup
		{
			get => _hasEcNamedGroup;
			set => _hasEcNamedGroup = value;
		}

		/// <summary>
		/// Called when the handshake has completed. In the default implementation there is no behavior.
		/// </summary>
		public virtual void HandshakeCompleted()
		{
		}

		/// <inheritdoc cref="IDisposable.Dispose"/>
		public void Dispose()
		{
			if (_isDisposed)
			{
				return;
			}

			Dispose(true);
			_isDisposed = true;
		}

		/// <summary>Computes the secret using this instance and <paramref name="serverPrivatePublicKeyPair"/>.</summary>
		/// <param name="serverPrivatePublicKeyPair">The key to compute shared secret with.</param>
		/// <param name="namedGroup">The named group used for key exchange.</param>
		/// <returns>The public key of <paramref name="serverPrivatePublicKeyPair"/> in the default implementation.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serverPrivatePublicKeyPair"/> is <see langword="null"/>.</exception>
		public virtual BufferView<byte> ComputeSecretWithPeerKey(ServerPrivatePublicKey serverPrivatePublicKeyPair, NamedGroup namedGroup)
		{
			if (serverPrivatePublicKeyPair == null)
			{
				throw new ArgumentNullException(nameof(serverPrivatePublicKeyPair));
			}

			// The base implementation returns the peer's public key unchanged; subclasses that
			// really derive a secret override this.
			return serverPrivatePublicKeyPair.PublicKey;
		}

		/// <summary>
		/// Disposes the unmanaged and optionally the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// Dispose both managed and unmanaged resources if <see langword="true"/>; otherwise only unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Either container may still be the special null, for example the KEM provider on
				// the server side, so each is checked before disposal.
				if (!PrivatePublicKeyMaterial.IsSpecialNull)
				{
					PrivatePublicKeyMaterial.ValueOrNull().Dispose();
				}

				if (!KemProvider.IsSpecialNull)
				{
					KemProvider.ValueOrNull().Dispose();
				}
			}
		}

		/// <summary>Throws if this instance is disposed.</summary>
		[System.Diagnostics.Conditional("DEBUG")]
		protected virtual void ThrowIfDisposed()
		{
			if (_isDisposed)
			{
				ThrowHelper.ThrowObjectDisposed(typeof(ServerPrivatePublicKey));
			}
		}
	}
}
