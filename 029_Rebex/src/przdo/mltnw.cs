using Rebex;
namespace przdo
{
	/// <summary>
	/// Message of kind 48 holding a list of byte pairs; this type has no reading or writing code of
	/// its own.
	/// </summary>
	internal class mltnw : uucuq, System.IEquatable<mltnw>
	{
		[xueel]
		private ArrayView<mawzr> entries;

		public mltnw(ArrayView<mawzr> values, nqscu context)
			: base((rwvrz)48, context)
		{
			// An empty list is rejected, so every instance holds at least one pair.
			if (values.IsEmpty)
			{
				throw new System.ArgumentNullException(global::gp.he(40341));
			}
			entries = values;
		}

		/// <summary>Gets the entries of this instance.</summary>
		public ArrayView<mawzr> ljtop => entries;

		/// <summary>Retrieves a value indicating whether the specified <see cref="mltnw" /> is same as this instance.</summary>
		/// <param name="other">The <see cref="mltnw" /> to compare.</param>
		/// <returns>
		///   <see langword="true" /> if <paramref name="other" /> is same as this instance; <see langword="false" /> if not.</returns>
		public bool Equals(mltnw other)
		{
			// Equality is taken from the list's own Equals.
			return ljtop.Equals(other.ljtop);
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
			if (!(obj is mltnw))
			{
				return false;
			}
			return Equals((mltnw)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			return ljtop.GetHashCode();
		}
	}
}
