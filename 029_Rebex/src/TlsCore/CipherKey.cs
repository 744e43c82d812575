namespace TlsCore {
	using System;
	using Rebex;

	/// <summary>
	/// Represents a valid key with the carried information related to its usage.
	/// </summary>
	internal struct CipherKey : IEquatable<CipherKey>
	{
		/// <summary>
		/// A default instance is not valid; the conversion to a raw segment rejects it.
		/// </summary>
		[InternalState]
		private ArrayView<byte> keyValueData;
		[InternalState]
		private readonly AlgorithmMetadata metadataRecord;
		[InternalState]
		private bool isValid;

		/// <summary>
		/// Creates a new <see cref="CipherKey"/> instance that is validated against <paramref name="metadataRecord"/>.
		/// </summary>
		/// <param name="keyValue">The value of the key.</param>
		/// <param name="metadataRecord">The metadata record related to the <paramref name="keyValue"/>.</param>
		/// <exception cref="ArgumentException">The length of <paramref name="keyValue"/> is inconsistent with <paramref name="metadataRecord"/>.</exception>
		public CipherKey(ArrayView<byte> keyValue, AlgorithmMetadata metadataRecord)
		{
			// The key length must equal KeyByteSize in the metadata. For example, a 16-byte key
			// needs metadata with a size of 16.
			if (keyValue.Count != metadataRecord.KeyByteSize)
			{
				throw new ArgumentException("key");
			}

			this.keyValueData = keyValue;
			this.metadataRecord = metadataRecord;
			this.isValid = true;
		}

		/// <summary>
		/// Gets a value indicating whether the value of the instance is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return this.isValid;
			}
		}

		/// <summary>
		/// Gets the encapsulated data of the <see cref="CipherKey"/> instance.
		/// </summary>
		public ArrayView<byte> KeyValueData
		{
			get
			{
				return this.keyValueData;
			}
		}

		/// <summary>
		/// Gets the metadata record of the key.
		/// </summary>
		public AlgorithmMetadata MetadataRecord
		{
			get
			{
				return this.metadataRecord;
			}
		}

		/// <summary>
		/// Throws an exception if the instance is not a valid one.
		/// </summary>
		/// <exception cref="InvalidOperationException">The instance is not a valid one.</exception>
		public void EnsureIsValid()
		{
			// This check has no DEBUG-only attribute, so it runs in release builds too.
			if (!this.IsValid)
			{
				ThrowHelper.ThrowInternalError<CipherKey>();
			}
		}

		/// <summary>
		/// Throws an exception if the instance is not a valid key.
		/// </summary>
		/// <exception cref="InvalidOperationException">The instance is not a valid key.</exception>
		/// <returns>The <see cref="CipherKey"/> raw value.</returns>
		public static implicit operator ArrayView<byte>(CipherKey key)
		{
			// Converting an invalid key throws rather than handing out an empty segment.
			key.EnsureIsValid();

			return key.KeyValueData;
		}

		/// <inheritdoc />
		public bool Equals(CipherKey other)
		{
			if (this.keyValueData.Equals(other.keyValueData))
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
			return obj is CipherKey && this.Equals((CipherKey)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return (this.keyValueData.GetHashCode() * 397) ^ this.metadataRecord.GetHashCode();
		}
	}
}
