namespace TlsCore {
	using System;
	using Rebex;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Represents an encapsulation of a raw buffer which can be used as an encryption key (either public or private).
	/// <para>The instance is kept in sync with the original memory buffer.</para>
	/// </summary>
	/// <seealso cref="System.IDisposable" />
	internal abstract class ExchangeKey : IDisposable
	{
		/// <summary>
		/// Wraps a raw public value and, optionally, an asymmetric key. The key is released on
		/// dispose unless it is shared, and Dispose runs the release only once.
		/// </summary>
		[InternalState]
		private ArrayView<byte> handshakeMessage;
		[InternalState]
		private PseudoNullable<AsymmetricKeyAlgorithm> cryptoKey;
		private bool isShared;
		private bool isDisposed;
		private bool isValidForKeyExchange;
		private bool isPeerKey;

		/// <summary>
		/// Creates an instance of a <see cref="ExchangeKey"/> based on the value of its counterpart.
		/// </summary>
		/// <param name="newPublicKey">The new key to encapsulate.</param>
		/// <param name="supportedNamedGroup">The group the <paramref name="newPublicKey"/> is for.</param>
		/// <param name="connectionEnd">The intended user of the new key.</param>
		/// <returns>An instance of <see cref="ExchangeKey"/>.</returns>
		/// <exception cref="ArgumentException"><paramref name="newPublicKey"/> is <i>null</i> or empty.</exception>
		public abstract ExchangeKey From(ArrayView<byte> newPublicKey, TlsNamedGroup supportedNamedGroup, ConnectionEndKind connectionEnd);

		/// <summary>
		/// Initializes a new instance of the <see cref="ExchangeKey"/> class.
		/// </summary>
		/// <param name="publicKey">The raw value to wrap.</param>
		protected ExchangeKey(ArrayView<byte> publicKey)
		{
			// The segment is stored as given, not copied, so later changes to the underlying
			// buffer show through this key.
			this.handshakeMessage = publicKey;
			this.CryptoKey = PseudoNullable.PseudoNull<AsymmetricKeyAlgorithm>();
			this.IsShared = false;
			// A zero-length value is never valid for key exchange, until a derived class changes
			// the flag.
			this.IsValidForKeyExchange = publicKey.Length > 0;
			this.IsPeerKey = false;
			this.isDisposed = false;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the key is shared.
		/// </summary>
		/// <value><c>true</c> if the key is shared; otherwise, <c>false</c>.</value>
		public bool IsShared
		{
			get
			{
				return this.isShared;
			}

			set
			{
				this.isShared = value;
			}
		}

		/// <summary>
		/// Gets the value of the encapsulated key.
		/// </summary>
		public ArrayView<byte> HandshakeMessage
		{
			get
			{
				return this.handshakeMessage;
			}
		}

		/// <summary>
		/// Gets or sets the crypto key encapsulated by an <see cref="ExchangeKey"/> instance.
		/// </summary>
		public PseudoNullable<AsymmetricKeyAlgorithm> CryptoKey
		{
			get
			{
				return this.cryptoKey;
			}

			protected set
			{
				this.cryptoKey = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current instance of <see cref="ExchangeKey"/> may be used for key exchange.
		/// </summary>
		public bool IsValidForKeyExchange
		{
			get
			{
				return this.isValidForKeyExchange;
			}

			protected set
			{
				this.isValidForKeyExchange = value;
			}
		}

		/// <summary>
		/// Gets or sets whether the key belongs to the peer. An instance of this type usually represents public key of a given peer, so it is important to know whether it is client or server side.
		/// </summary>
		/// <value><c>true</c> if the key belongs to the peer; otherwise, <c>false</c>.</value>
		public bool IsPeerKey
		{
			get
			{
				return this.isPeerKey;
			}

			set
			{
				this.isPeerKey = value;
			}
		}

		/// <summary>
		/// Prepares the state of the <see cref="ExchangeKey"/> instance for key exchange.
		/// </summary>
		public virtual void PreparseForKeyExchange()
		{
		}

		/// <inheritdoc />
		public void Dispose()
		{
			// The flag is set only after Dispose(true) returns, so an exception there leaves the
			// instance undisposed and a later call tries again.
			if (this.isDisposed)
			{
				return;
			}

			this.Dispose(true);
			this.isDisposed = true;
		}

		/// <summary>
		/// Performs TLS RFC defined pre-master secret resolution between the <c>this</c> instance and a suplied <paramref name="serverPrivatePublicKeyPair"/>.
		/// </summary>
		/// <param name="serverPrivatePublicKeyPair">The instance which acts as a private counterpart to the current <c>this</c> instance.</param>
		/// <param name="namedGroup">The named group used for the key exchange.</param>
		/// <returns>The raw pre master secret.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="serverPrivatePublicKeyPair"/> is <c>null</c>.</exception>
		public virtual ArrayView<byte> Combine(ExchangeKey serverPrivatePublicKeyPair, TlsNamedGroup namedGroup)
		{
			// The base implementation does no key agreement; it returns the other key's raw value
			// unchanged. Derived classes override it for a real secret.
			if (serverPrivatePublicKeyPair == null)
			{
				throw new System.ArgumentNullException(nameof(serverPrivatePublicKeyPair));
			}

			return serverPrivatePublicKeyPair.HandshakeMessage;
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The key is released only when one is present and not shared; a pseudo-null key
				// needs no dispose, and a shared one is released by its owner.
				PseudoNullable<AsymmetricKeyAlgorithm> key = this.CryptoKey;
				if (!key.IsPseudoNull && !this.IsShared)
				{
					this.CryptoKey.GetValue().Dispose();
				}
			}
		}

		/// <summary>
		/// Throws an exception if a key was already used for key exchange and therefore cannot be used again.
		/// </summary>
		/// <exception cref="ObjectDisposedException">This instance has already been disposed off (and therefore cannot be used).</exception>
		[System.Diagnostics.Conditional("DEBUG")]
		protected virtual void EnsureKeyCanBeUsedForKeyExchange()
		{
			// This guard runs only in DEBUG builds; release builds do not detect use after dispose
			// here.
			if (this.isDisposed)
			{
				ThrowHelper.ThrowObjectDisposedException(typeof(ExchangeKey));
			}
		}
	}
}
