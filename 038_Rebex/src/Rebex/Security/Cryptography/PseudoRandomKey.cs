using System;

using Rebex.Utils;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Represents a pseudo-random key.
	/// </summary>
	internal struct PseudoRandomKey : IEquatable<PseudoRandomKey>
	{
		private const string OBJECT_IS_NOT_VALID_ERROR = "Object is not valid (PseudoRandomKey).";

		[ReadOnlyField]
		private ArrayView<byte> _key;

		/// <summary>
		/// This stays false for default(PseudoRandomKey). Only the constructor sets it, after
		/// checking that the key is not empty.
		/// </summary>
		[ReadOnlyField]
		private bool _isValid;

		/// <summary>
		/// Initializes a new instance of a pseudo-random key from its key bytes.
		/// </summary>
		/// <param name="key">The key bytes.</param>
		public PseudoRandomKey(ArrayView<byte> key)
		{
			// throws for empty array explicitly
			if (key.IsEmpty)
			{
				// Extract builds a PRK from an HMAC result, and Expand rejects an empty key, so
				// both sides rely on this non-empty rule.
				throw new ArgumentException(nameof(key));
			}

			_key = key;
			_isValid = true;
		}

		/// <summary>
		/// Gets the key bytes.
		/// </summary>
		public ArrayView<byte> Key => _key;

		/// <summary>
		/// Gets a value indicating whether the PRK is valid.
		/// </summary>
		public bool IsValid => _isValid;

		/// <summary>
		/// Throws <see cref="InvalidOperationException"/> if <see cref="IsValid"/> is false.
		/// </summary>
		public void ThrowIfNotValid()
		{
			// Lets callers reject a default-initialized PRK, whose key is empty, before using it.
			if (!IsValid)
			{
				throw new InvalidOperationException(OBJECT_IS_NOT_VALID_ERROR);
			}
		}

		/// <summary>
		/// Indicates whether the current PRK is equal to another PRK.
		/// </summary>
		/// <param name="other">A PRK to compare with this PRK.</param>
		/// <returns>True if the current PRK is equal to the other PRK.</returns>
		public bool Equals(PseudoRandomKey other)
		{
			// Validity is not part of equality; two instances are compared by their key views
			// alone.
			return Key.Equals(other.Key);
		}

		/// <summary>
		/// Determines whether the specified <see cref="object"/>, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
		/// <returns>
		///     <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			return obj is PseudoRandomKey && Equals((PseudoRandomKey)obj);
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		/// <returns>The 32-bit signed hash code for this instance.</returns>
		public override int GetHashCode()
		{
			return Key.GetHashCode();
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="PseudoRandomKey"/> to <see cref="ArrayView{T}" />.
		/// </summary>
		/// <param name="prk">The PRK.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator ArrayView<byte>(PseudoRandomKey prk)
		{
			return prk.Key;
		}
	}
}
