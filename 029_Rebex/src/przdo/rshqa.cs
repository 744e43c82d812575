namespace przdo
{
	/// <summary>
	/// A value paired with a flag; both take part in equality and hashing.
	/// </summary>
	internal struct rshqa : System.IEquatable<rshqa>
	{
		[xueel]
		public ealom fdtku;

		[xueel]
		public bool zgsvt;

		/// <summary>Creates a new instance of the <see cref="rshqa" /> struct.</summary>
		public rshqa(ealom value, bool flag)
		{
			fdtku = value;
			zgsvt = flag;
		}

		/// <summary>Retrieves a value indicating whether the specified <see cref="rshqa" /> is same as this instance.</summary>
		/// <param name="other">The <see cref="rshqa" /> to compare.</param>
		/// <returns>
		///   <see langword="true" /> if <paramref name="other" /> is same as this instance; <see langword="false" /> if not.</returns>
		public bool Equals(rshqa other)
		{
			return System.Collections.Generic.EqualityComparer<ealom>.Default.Equals(fdtku, other.fdtku) && zgsvt == other.zgsvt;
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
			if (!(obj is rshqa))
			{
				return false;
			}
			return Equals((rshqa)obj);
		}

		/// <summary>Gets the hash code for <see langword="this"/> object.</summary>
		/// <returns>A hash code of this object.</returns>
		public override int GetHashCode()
		{
			// The value is multiplied by 397 before the flag's hash is XORed in, so the two fields
			// do not cancel each other out.
			return (ushort)fdtku * 397 ^ zgsvt.GetHashCode();
		}
	}
}
