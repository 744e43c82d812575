namespace TlsCore {
	using System;
	using Rebex;

	/// <summary>
	/// Represents an instance of IV properly attached with the appropriate information.
	/// </summary>
	internal struct InitializationVector : IEquatable<InitializationVector>
	{
		/// <summary>
		/// A default instance is not valid and carries default metadata.
		/// </summary>
		[InternalState]
		private ArrayView<byte> ivValue;
		[InternalState]
		private readonly IvMetadata metadataRecord;
		[InternalState]
		private bool isValid;

		/// <summary>
		/// Creates a new <see cref="InitializationVector"/> instance that is validated against <paramref name="ivRecord" />.
		/// </summary>
		/// <param name="ivValue">The value of the IV.</param>
		/// <param name="ivRecord">The metadata record related to the <paramref name="ivValue" />.</param>
		/// <exception cref="ArgumentException">The length of <paramref name="ivValue"/> is inconsistent with <paramref name="ivRecord"/>.</exception>
		public InitializationVector(ArrayView<byte> ivValue, IvMetadata ivRecord)
		{
			// The IV length must equal OctetsCount in the metadata; a mismatch throws before the
			// instance becomes valid.
			if (ivValue.Count != ivRecord.OctetsCount)
			{
				throw new ArgumentException(nameof(ivValue));
			}

			// The segment is kept by reference, not copied.
			this.ivValue = ivValue;
			this.metadataRecord = ivRecord;
			this.isValid = true;
		}

		/// <summary>
		/// Gets a value indicating whether the IV is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return this.isValid;
			}
		}

		/// <summary>
		/// Gets a TLS value of the IV.
		/// </summary>
		public ArrayView<byte> IvValue
		{
			get
			{
				return this.ivValue;
			}
		}

		/// <summary>
		/// Gets a TLS metadata record of the IV.
		/// </summary>
		public IvMetadata MetadataRecord
		{
			get
			{
				return this.metadataRecord;
			}
		}

		/// <summary>
		/// Throws an exception if the instance is not a valid IV.
		/// </summary>
		/// <exception cref="InvalidOperationException">The instance is not a valid one.</exception>
		[System.Diagnostics.Conditional("DEBUG")]
		public void EnsureIsValid()
		{
			if (!this.IsValid)
			{
				ThrowHelper.ThrowInternalError<InitializationVector>();
			}
		}

		/// <summary>
		/// Performs implicit conversion from <see cref="InitializationVector" /> to <see cref="BufferSegment{T}" />.
		/// </summary>
		/// <param name="iv">The iv.</param>
		/// <returns>The result of the conversion.</returns>
		public static implicit operator ArrayView<byte>(InitializationVector iv)
		{
			// Unlike CipherKey, this conversion does not check IsValid, so a default IV converts
			// to a default segment.
			return iv.IvValue;
		}

		/// <inheritdoc />
		public bool Equals(InitializationVector other)
		{
			if (this.ivValue.Equals(other.ivValue))
			{
				return this.metadataRecord.Equals(other.metadataRecord);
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
			return obj is InitializationVector && this.Equals((InitializationVector)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return (this.ivValue.GetHashCode() * 397) ^ this.metadataRecord.GetHashCode();
		}
	}
}
