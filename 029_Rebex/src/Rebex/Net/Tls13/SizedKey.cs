using System;

namespace Rebex.Net.Tls13
{
	/// <summary>Holds key material whose length is given by a <see cref="Tls13.KeySize"/>.</summary>
	internal struct SizedKey : IEquatable<SizedKey>
	{
		[SensitiveData]
		private BufferView<byte> _key;
		[SensitiveData]
		private readonly KeySize _keySize;
		[SensitiveData]
		private bool _isInitialized;

		/// <summary>Initializes a new instance of the <see cref="SizedKey"/> struct.</summary>
		/// <param name="key">The key material.</param>
		/// <param name="keySize">The expected size of the key.</param>
		/// <exception cref="ArgumentException">The length of <paramref name="key"/> does not match <paramref name="keySize"/>.</exception>
		public SizedKey(BufferView<byte> key, KeySize keySize)
		{
			// The key must be exactly ByteLength bytes long for the given size.
			if (key.Count != keySize.ByteLength)
			{
				throw new ArgumentException(nameof(key));
			}

			_key = key;
			_keySize = keySize;
			_isInitialized = true;
		}

		/// <summary>Whether this instance was created by the constructor.</summary>
		public bool IsInitialized => _isInitialized;

		/// <summary>The key material.</summary>
		public BufferView<byte> Key => _key;

		/// <summary>The size of the key.</summary>
		public KeySize KeySize => _keySize;

		/// <summary>Throws if this instance is not initialized.</summary>
		public void Validate()
		{
			if (!IsInitialized)
			{
				ThrowHelper.ThrowNotInitialized<SizedKey>();
			}
		}

		/// <summary>Implicitly converts this instance of <see cref="SizedKey"/> to <see cref="BufferView{T}"/>.</summary>
		/// <param name="key">The instance to convert.</param>
		/// <returns>Converted <paramref name="key"/></returns>
		public static implicit operator BufferView<byte>(SizedKey key)
		{
			// Unlike SecretKey, this conversion always checks initialization, so a default value
			// throws instead of yielding empty bytes.
			key.Validate();

			return key.Key;
		}

		/// <inheritdoc cref="IEquatable{T}"/>
		public bool Equals(SizedKey other)
		{
			if (!_key.Equals(other._key))
			{
				return false;
			}

			return _keySize.Equals(other._keySize);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			return obj is SizedKey key && Equals(key);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = _key.GetHashCode();
				hashCode = (hashCode * 397) ^ _keySize.GetHashCode();
				return hashCode;
			}
		}
	}
}
