namespace TlsCore {
	using System;
	using Rebex;

	/// <summary>
	/// The TLS AEAD additional data encapsulation.
	/// </summary>
	internal struct TlsAeadAdditionalData : IEquatable<TlsAeadAdditionalData>
	{
		/// <summary>
		/// The length of the TLS AEAD additional data encapsulation.
		/// </summary>
		private const int RecordArraySegmentLength = 5;

		/// <summary>
		/// A default instance has an unset flag, so IsTlsAeadAdditionalData tells a constructed
		/// value apart from default(TlsAeadAdditionalData).
		/// </summary>
		[InternalState]
		private ArrayView<byte> value;
		[InternalState]
		private bool isInitialized;

		/// <summary>
		/// Creates an instance of the TLS AEAD additional data encapsulation.
		/// </summary>
		/// <param name="value">The value to encapsulate.</param>
		/// <exception cref="ArgumentException"><paramref name="value"/> is not <see cref="RecordArraySegmentLength"/> bytes long.</exception>
		public TlsAeadAdditionalData(ArrayView<byte> value)
		{
			// The additional data must be exactly five bytes; any other length throws before the
			// instance is marked initialized.
			if (value.Count != RecordArraySegmentLength)
			{
				throw new ArgumentException(nameof(value));
			}

			this.value = value;
			this.isInitialized = true;
		}

		/// <summary>
		/// Replies whether the instance is TLS AEAD additional data encapsulation. If not, it denotes an uninitialized value.
		/// </summary>
		public bool IsTlsAeadAdditionalData
		{
			get
			{
				return this.isInitialized;
			}
		}

		/// <summary>
		/// Gets the actual TLS AEAD additional data value.
		/// </summary>
		public ArrayView<byte> Value
		{
			get
			{
				return this.value;
			}
		}

		/// <summary>
		/// Throws an exception if the value encapsulated by the instance is not TLS AEAD additional data.
		/// </summary>
		/// <exception cref="InvalidOperationException">The instance represents an uninitialized value.</exception>
		[System.Diagnostics.Conditional("DEBUG")]
		public void EnsureIsTlsAeadAdditionalData()
		{
			// The check is compiled only into DEBUG builds; in release builds an uninitialized
			// value passes through without a check.
			if (!this.IsTlsAeadAdditionalData)
			{
				ThrowHelper.ThrowInternalError<TlsAeadAdditionalData>();
			}
		}

		/// <summary>
		/// Converts an encapsulated TLS AEAD additional data value to its raw representation.
		/// </summary>
		/// <param name="aeadAdditionalData">The value to convert.</param>
		/// <returns>The raw representation.</returns>
		public static implicit operator ArrayView<byte>(TlsAeadAdditionalData aeadAdditionalData)
		{
			return aeadAdditionalData.Value;
		}

		/// <inheritdoc />
		public bool Equals(TlsAeadAdditionalData other)
		{
			// Equality and the hash code use the segment only; the initialized flag is ignored.
			return this.value.Equals(other.value);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is TlsAeadAdditionalData && Equals((TlsAeadAdditionalData)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return this.value.GetHashCode() * 397;
		}
	}
}
