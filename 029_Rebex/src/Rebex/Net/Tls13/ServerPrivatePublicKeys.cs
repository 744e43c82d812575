using System;
using Rebex.Security.Cryptography;
using NamedGroup = global::xaaom.NamedGroup;
using ConnectionEnd = global::ccwsx.ConnectionEnd;

namespace Rebex.Net.Tls13
{
	/// <summary>Provides methods to compute a shared secret from established server public key.</summary>
	internal class ServerPrivatePublicKeys : IDisposable
	{
		/// <summary>
		/// Raised when two key holders from different groups are combined, because a secret across
		/// groups would be meaningless.
		/// </summary>
		private const string NamedGroupMismatch = "The named group of the provided keys does not match the named group of this instance.";
		private readonly ServerPrivatePublicKey _serverPrivatePublicKey;
		private readonly NamedGroup _namedGroup;

		private bool _isDisposed;

		/// <summary>Initializes a new instance of the <see cref="ServerPrivatePublicKeys"/> class.</summary>
		/// <param name="serverPrivatePublicKey">The server private-public key pair.</param>
		/// <param name="namedGroup">The group used for key generation.</param>
		public ServerPrivatePublicKeys(ServerPrivatePublicKey serverPrivatePublicKey, NamedGroup namedGroup)
		{
			_serverPrivatePublicKey = serverPrivatePublicKey;
			_namedGroup = namedGroup;
			_isDisposed = false;
		}

		/// <summary>The server private-public key pair.</summary>
		public ServerPrivatePublicKey ServerPrivatePublicKey
		{
			get
			{
				ThrowIfDisposed();
				return _serverPrivatePublicKey;
			}
		}

		/// <summary>The group used for key generation.</summary>
		public NamedGroup NamedGroup
		{
			get
			{
				ThrowIfDisposed();
				return _namedGroup;
			}
		}

		/// <summary>The <see cref="AsymmetricKeyAlgorithm"/> instance containing the key pair.</summary>
		public ReadOnlySpecialContainer<AsymmetricKeyAlgorithm> PrivatePublicKeyMaterial
		{
			get
			{
				return _serverPrivatePublicKey.PrivatePublicKeyMaterial;
			}
		}

		/// <summary>The public key.</summary>
		public BufferView<byte> PublicKey => _serverPrivatePublicKey.PublicKey;

		/// <summary>Whether the key pair has a non-empty public key.</summary>
		public bool HasPublicKey => _serverPrivatePublicKey.HasPublicKey;

		/// <summary>Whether the key has elliptic curve named group.</summary>
		public bool HasEcNamedGroup => _serverPrivatePublicKey.HasEcNamedGroup;

		/// <summary>
		/// Creates the keys for the provided peer public key.
		/// </summary>
		/// <param name="peerPublicKey">The public key of the peer.</param>
		/// <param name="connectionEnd">The side of the connection.</param>
		/// <returns>The keys created by the underlying key pair.</returns>
		public ServerPrivatePublicKeys CreatePeerKeys(BufferView<byte> peerPublicKey, ConnectionEnd connectionEnd)
		{
			// The new holder keeps this instance's group, so a later ComputeSharedSecret between
			// the two passes the group check.
			return new ServerPrivatePublicKeys(_serverPrivatePublicKey.CreatePeerKey(peerPublicKey, _namedGroup, connectionEnd), NamedGroup);
		}

		/// <summary>Computes the shared secret using the private key of this instance and <paramref name="privatePublicServerKeys"/>.</summary>
		/// <param name="privatePublicServerKeys">The server private-public key pair to compute shared secret with.</param>
		/// <returns>The shared secret.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="privatePublicServerKeys"/> is <see langword="null"/>.</exception>
		/// <exception cref="ArgumentException">The named group of the provided keys does not match the named group of this instance.</exception>
		public BufferView<byte> ComputeSharedSecret(ServerPrivatePublicKeys privatePublicServerKeys)
		{
			if (privatePublicServerKeys == null)
			{
				throw new ArgumentNullException(nameof(privatePublicServerKeys));
			}

			// The group comparison goes through the other holder's NamedGroup property, so a
			// disposed argument throws ObjectDisposedException here.
			if (_namedGroup != privatePublicServerKeys.NamedGroup)
			{
				throw new ArgumentException(NamedGroupMismatch, nameof(privatePublicServerKeys));
			}

			// The group is passed along so that subclasses can split hybrid keys by the group's
			// layout.
			return _serverPrivatePublicKey.ComputeSecretWithPeerKey(privatePublicServerKeys.ServerPrivatePublicKey, _namedGroup);
		}

		/// <summary>
		/// Disposes the key pair when <paramref name="disposing"/> is <see langword="true"/>.
		/// </summary>
		/// <param name="disposing">Whether to dispose the managed resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Goes through the checked property, so calling Dispose(true) directly a second
				// time would throw rather than dispose twice.
				ServerPrivatePublicKey.Dispose();
			}
		}

		/// <inheritdoc cref="IDisposable.Dispose"/>
		public void Dispose()
		{
			// Makes Dispose idempotent; the flag is set only after the key pair has been released.
			if (_isDisposed)
			{
				return;
			}

			Dispose(true);
			_isDisposed = true;
		}

		/// <summary>Throws if this instance is disposed.</summary>
		protected virtual void ThrowIfDisposed()
		{
			if (_isDisposed)
			{
				ThrowHelper.ThrowObjectDisposed(typeof(ServerPrivatePublicKeys));
			}
		}
	}
}
