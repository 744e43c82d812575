using System;

using Rebex.Utils;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Represents the input keying material (IKM).
	/// </summary>
	internal struct InputKeyingMaterial : IEquatable<InputKeyingMaterial>
	{
		/// <summary>
		/// Only the constructor sets this to true, so a default(InputKeyingMaterial) has it false
		/// and an empty key. IsValid therefore separates constructed instances from default ones.
		/// </summary>
		[ReadOnlyField]
		private bool _isValid;

		[ReadOnlyField]
		private ArrayView<byte> _key;

		/// <summary>
		/// Initializes a new instance of IKM from its key bytes.
		/// </summary>
		/// <param name="key">The key bytes.</param>
		public InputKeyingMaterial(ArrayView<byte> key)
		{
			// throws for empty array explicitly
			if (key.IsEmpty)
			{
				// An empty key is rejected, so every constructed IKM holds at least one byte;
				// Extract checks the same rule again.
				throw new ArgumentNullException(nameof(key));
			}

			_key = key;
			_isValid = true;
		}

		/// <summary>
		/// Gets a value indicating whether the IKM is valid.
		/// </summary>
		public bool IsValid => _isValid;

		/// <summary>
		/// Gets the key bytes.
		/// </summary>
		public ArrayView<byte> Key => _key;

		/// <summary>
		/// Indicates whether the current IKM is equal to another IKM.
		/// </summary>
		/// <param name="other">A IKM to compare with this IKM.</param>
		/// <returns>True if the current IKM is equal to the other IKM.</returns>
		public bool Equals(InputKeyingMaterial other)
		{
			// Equality and the hash code depend only on the key view; the validity flag is
			// ignored.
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
			return obj is InputKeyingMaterial && Equals((InputKeyingMaterial)obj);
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
		/// Performs an implicit conversion from <see cref="InputKeyingMaterial"/> to <see cref="ArrayView{T}" />.
		/// </summary>
		/// <param name="ikm">The input keying material.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator ArrayView<byte>(InputKeyingMaterial ikm)
		{
			return ikm.Key;
		}
	}
}
