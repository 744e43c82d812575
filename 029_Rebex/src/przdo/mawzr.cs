using Rebex;
namespace przdo
{
	/// <summary>
	/// A pair of byte values; isValid is set only by the constructor, so a default instance reports
	/// false.
	/// </summary>
	internal struct mawzr : System.IEquatable<mawzr>
	{
		[xueel]
		private bool isValid;

		[xueel]
		private ArrayView<byte> first;

		[xueel]
		private ArrayView<byte> second;

		public mawzr(ArrayView<byte> firstValue, ArrayView<byte> secondValue)
		{
			// Clears every field first, so the struct is fully assigned before either argument is
			// checked.
			this = default(mawzr);
			// Null is detected by comparing against a wrapper built from a null array.
			if (firstValue == (ArrayView<byte>)(byte[])null)
			{
				throw new System.ArgumentNullException(global::gp.he(40362));
			}
			if (secondValue == (ArrayView<byte>)(byte[])null)
			{
				throw new System.ArgumentNullException(global::gp.he(40370));
			}
			first = firstValue;
			second = secondValue;
			isValid = true;
		}

		/// <summary>Gets a value indicating whether <see langword="this"/> is valid.</summary>
		public bool IsValid => isValid;

		/// <summary>Gets the first value.</summary>
		public ArrayView<byte> First => first;

		/// <summary>Gets the second value.</summary>
		public ArrayView<byte> Second => second;

		/// <summary>Retrieves a value indicating whether the specified <see cref="mawzr" /> is same as this value.</summary>
		/// <param name="other">The <see cref="mawzr" /> to compare.</param>
		/// <returns>
		///   <see langword="true" /> if <paramref name="other" /> is same as this value; <see langword="false" /> if not.</returns>
		public bool Equals(mawzr other)
		{
			// Both values must match: the first, then the second.
			if (First.Equals(other.First))
			{
				return Second.Equals(other.Second);
			}
			return false;
		}

		/// <summary>Check if an object is the same as this instance.</summary>
		/// <param name="obj">The object to be compared to this instance.</param>
		/// <returns>True if the specified Object is the same as this one, false otherwise.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (!(obj is mawzr))
			{
				return false;
			}
			return Equals((mawzr)obj);
		}

		/// <summary>Gets the hash code for this instance.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return First.GetHashCode() * 397 ^ Second.GetHashCode();
		}
	}
}
