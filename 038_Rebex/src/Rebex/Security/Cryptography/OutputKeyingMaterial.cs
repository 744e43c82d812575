using System;

using Rebex.Utils;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Represents the output keying material (OKM).
	/// </summary>
	internal struct OutputKeyingMaterial : IEquatable<OutputKeyingMaterial>
	{
		/// <summary>
		/// No validity flag is kept. A default(OutputKeyingMaterial) differs from a constructed one
		/// only by its empty key.
		/// </summary>
		[ReadOnlyField]
		private ArrayView<byte> _key;

		/// <summary>
		/// Initializes a new instance of OKM from its key bytes.
		/// </summary>
		/// <param name="key">The key bytes.</param>
		public OutputKeyingMaterial(ArrayView<byte> key)
		{
			// throws for empty array explicitly
			if (key.IsEmpty)
			{
				// Expand always passes requiredOutputLength bytes, which it has already checked to
				// be positive, so this check never fires from there.
				throw new ArgumentNullException(nameof(key));
			}

			_key = key;
		}

		/// <summary>
		/// Gets the key bytes.
		/// </summary>
		public ArrayView<byte> Key => _key;

		/// <summary>
		/// Indicates whether the current OKM is equal to another OKM.
		/// </summary>
		/// <param name="other">A OKM to compare with this OKM.</param>
		/// <returns>True if the current OKM is equal to the other OKM.</returns>
		public bool Equals(OutputKeyingMaterial other)
		{
			// Equality and the hash code depend only on the key view.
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
			return obj is OutputKeyingMaterial && Equals((OutputKeyingMaterial)obj);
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
		/// Performs an implicit conversion from <see cref="OutputKeyingMaterial"/> to <see cref="ArrayView{T}" />.
		/// </summary>
		/// <param name="ikm">The output keying material.</param>
		/// <returns>
		/// The result of the conversion.
		/// </returns>
		public static implicit operator ArrayView<byte>(OutputKeyingMaterial ikm)
		{
			return ikm.Key;
		}
	}
}
