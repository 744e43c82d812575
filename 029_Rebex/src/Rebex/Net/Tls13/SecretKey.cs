using System;
using System.Diagnostics;

namespace Rebex.Net.Tls13
{
	/// <summary>Holds secret material associated with the specific cipher suite.</summary>
	internal struct SecretKey : IEquatable<SecretKey>
	{
		[SensitiveData]
		private BufferView<byte> _key;
		[SensitiveData]
		private readonly CipherDefinition _cipherDefinition;
		[SensitiveData]
		private bool _isInitialized;

		/// <summary>Initializes a new instance of the <see cref="SecretKey"/> struct.</summary>
		/// <param name="key">Secret key.</param>
		/// <param name="cipherDefinition">The cipher suite.</param>
		/// <exception cref="ArgumentException">The length of <paramref name="key"/> does not match the key length of <paramref name="cipherDefinition"/>.</exception>
		public SecretKey(BufferView<byte> key, CipherDefinition cipherDefinition)
		{
			// The key length must equal the cipher's WriteKeyLength, so a key from the wrong suite
			// fails at construction.
			if (key.Count != cipherDefinition.WriteKeyLength)
			{
				throw new ArgumentException(nameof(key));
			}

			_key = key;
			_cipherDefinition = cipherDefinition;
			// A default struct keeps this false, which is how Validate tells an uninitialized
			// value apart.
			_isInitialized = true;
		}

		/// <summary>Whether this instance was created by the constructor.</summary>
		public bool IsInitialized => _isInitialized;

		/// <summary>Gets the bytes of the <see cref="SecretKey"/>.</summary>
		public BufferView<byte> Key => _key;

		/// <summary>The cipher suite.</summary>
		public CipherDefinition CipherDefinition => _cipherDefinition;

		/// <summary>Throws if this instance is not initialized.</summary>
		[Conditional("DEBUG")]
		public void Validate()
		{
			if (!IsInitialized)
			{
				ThrowHelper.ThrowNotInitialized<SecretKey>();
			}
		}

		/// <summary>Implicitly converts this instance of <see cref="SecretKey"/> to <see cref="BufferView{T}"/>.</summary>
		/// <param name="sk">The instance to convert.</param>
		/// <returns>Converted <paramref name="sk"/></returns>
		public static implicit operator BufferView<byte>(SecretKey sk)
		{
			// Returns the bytes without checking IsInitialized, so a default instance converts to
			// an empty view.
			return sk.Key;
		}


		/// <inheritdoc cref="IEquatable{T}"/>
		public bool Equals(SecretKey other)
		{
			if (!_key.Equals(other._key))
			{
				return false;
			}

			return _cipherDefinition.Equals(other._cipherDefinition);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			return obj is SecretKey key && Equals(key);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = _key.GetHashCode();
				// 397 is an odd prime multiplier that mixes the key hash with the cipher hash.
				hashCode = (hashCode * 397) ^ _cipherDefinition.GetHashCode();
				return hashCode;
			}
		}
	}
}
