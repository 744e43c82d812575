namespace TlsCore {
	using System;
	using Rebex;
	using System.Linq;

	/// <summary>
	/// An authentication tag bound to the AEAD security strength it is used with.
	/// </summary>
	internal struct AeadAuthenticationTag : IEquatable<AeadAuthenticationTag>
	{
		/// <summary>
		/// A default instance has a zero strength and is not valid, which tells it apart from a
		/// constructed tag.
		/// </summary>
		[InternalState]
		private ArrayView<byte> authenticationTag;
		[InternalState]
		private readonly AeadSecurityStrength securityStrength;
		[InternalState]
		private bool isValid;

		/// <summary>
		/// Creates an instance of a <see cref="AeadAuthenticationTag"/>.
		/// </summary>
		/// <param name="authTag">The TLS authentication tag desired to be used with a given cipher.</param>
		/// <param name="aeadSecurityStrength">The negotiated encryption security strength.</param>
		/// <exception cref="ArgumentException"><paramref name="authTag"/> has an invalid size with regards to <paramref name="aeadSecurityStrength"/>.</exception>
		public AeadAuthenticationTag(ArrayView<byte> authTag, AeadSecurityStrength aeadSecurityStrength)
		{
			// The tag length in bytes must equal the strength; for example, a 16-byte tag needs a
			// strength of 16.
			if (authTag.Count != aeadSecurityStrength)
			{
				throw new ArgumentException("value");
			}

			// The tag is taken by reference or copied before it is stored, so the stored value
			// need not follow later writes to the caller's buffer.
			this.authenticationTag = authTag.TakeReferenceOrCopyOf();
			this.securityStrength = aeadSecurityStrength;
			this.isValid = true;
		}

		/// <summary>
		/// Creates an instance of a <see cref="AeadAuthenticationTag"/>.
		/// </summary>
		/// <param name="authTag">The TLS authentication tag desired to be used with a given cipher.</param>
		public AeadAuthenticationTag(ArrayView<byte> authTag)
			: this(authTag, new AeadSecurityStrength(authTag.Count))
		{
		}

		/// <summary>
		/// Replies whether the instance contains a valid and initialized tag.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return this.isValid;
			}
		}

		/// <summary>
		/// Gets the value of the auth tag.
		/// </summary>
		public ArrayView<byte> AuthenticationTag
		{
			get
			{
				return this.authenticationTag;
			}
		}

		/// <summary>
		/// Gets the security strength the value of the <see cref="AeadAuthenticationTag"/> instance is desired to be used with.
		/// </summary>
		public AeadSecurityStrength SecurityStrength
		{
			get
			{
				return this.securityStrength;
			}
		}

		/// <summary>
		/// Throws an exception if the instance is not valid.
		/// </summary>
		/// <exception cref="InvalidOperationException">The instance is not valid.</exception>
		[System.Diagnostics.Conditional("DEBUG")]
		public void EnsureIsValid()
		{
			if (!this.IsValid)
			{
				ThrowHelper.ThrowInternalError<AeadAuthenticationTag>();
			}
		}

		/// <summary>
		/// Performs implicit conversion from <see cref="AeadAuthenticationTag" /> to <see cref="BufferSegment{T}" />.
		/// </summary>
		/// <param name="authTag">The auth tag.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator ArrayView<byte>(AeadAuthenticationTag authTag)
		{
			return authTag.AuthenticationTag;
		}

		/// <inheritdoc />
		public bool Equals(AeadAuthenticationTag other)
		{
			// Two tags are equal only when both the bytes segment and the strength match.
			if (this.authenticationTag.Equals(other.authenticationTag))
			{
				return this.securityStrength.Equals(other.securityStrength);
			}
			return false;
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is AeadAuthenticationTag && this.Equals((AeadAuthenticationTag)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return (this.authenticationTag.GetHashCode() * 397) ^ this.securityStrength.GetHashCode();
		}
	}
}
