using System;

namespace swhhl
{
	/// <summary>
	/// Represents a quartet of values.
	/// </summary>
	internal class rhhar<T0, T1, T2, T3>
	{
		/// <summary>
		/// Gets the first value.
		/// </summary>
		public T0 nxwok
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the second value.
		/// </summary>
		public T1 nvkhy
		{
			get;
			private set;
		}
		/// <summary>
		/// Gets the third value.
		/// </summary>
		public T2 berrx
		{
			get;
			private set;
		}
		/// <summary>
		/// Gets the fourth value.
		/// </summary>
		public T3 crttl
		{
			get;
			private set;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="rhhar{T0,T1,T2,T3}"/> class.
		/// </summary>
		/// <param name="first">The first value.</param>
		/// <param name="second">The second value.</param>
		/// <param name="third">The third value.</param>
		/// <param name="fourth">The fourth value.</param>
		public rhhar(T0 first, T1 second, T2 third, T3 fourth)
		{
			// Values are set only here. Equals and GetHashCode therefore stay stable while the
			// quadruple is used as a dictionary key, as long as the elements themselves don't
			// change.
			nxwok = first;
			nvkhy = second;
			berrx = third;
			crttl = fourth;
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/>, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			// Only another rhhar with the same four type arguments can compare equal. A null or an
			// object of another type gives false.
			rhhar<T0, T1, T2, T3> other = obj as rhhar<T0, T1, T2, T3>;
			if (other == null) return false;

			// The four elements are compared in order, with null awareness: two nulls match, and
			// null against a value does not. The first mismatch returns false.
			if (nxwok == null)
			{
				if (other.nxwok != null) return false;
			}
			else if (!nxwok.Equals(other.nxwok)) return false;

			if (nvkhy == null)
			{
				if (other.nvkhy != null) return false;
			}
			else if (!nvkhy.Equals(other.nvkhy)) return false;

			if (berrx == null)
			{
				if (other.berrx != null) return false;
			}
			else if (!berrx.Equals(other.berrx)) return false;

			if (crttl == null)
			{
				if (other.crttl != null) return false;
			}
			else if (!crttl.Equals(other.crttl)) return false;

			return true;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// A null element contributes 0. Element hashes 1, 2, 4 and 8 give 15. XOR ignores
			// position, so swapped values share a hash while Equals still tells them apart.
			return (nxwok == null ? 0 : nxwok.GetHashCode()) ^ (nvkhy == null ? 0 : nvkhy.GetHashCode()) ^ (berrx == null ? 0 : berrx.GetHashCode()) ^ (crttl == null ? 0 : crttl.GetHashCode());
		}
	}
}
