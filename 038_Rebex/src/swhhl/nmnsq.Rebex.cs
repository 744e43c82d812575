using System;

namespace swhhl
{
	/// <summary>
	/// Represents a pair of values.
	/// </summary>
	internal class nmnsq<T0, T1>
	{
		/// <summary>
		/// Gets the first value.
		/// </summary>
		public T0 xabiw
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the second value.
		/// </summary>
		public T1 naawg
		{
			get;
			private set;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="nmnsq{T1,T2}"/> class.
		/// </summary>
		/// <param name="first">The first value.</param>
		/// <param name="second">The second value.</param>
		public nmnsq(T0 first, T1 second)
		{
			xabiw = first;
			naawg = second;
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
			// Only another nmnsq with the same type arguments can compare equal. A null or an
			// object of another type gives false.
			nmnsq<T0, T1> other = obj as nmnsq<T0, T1>;
			if (other == null) return false;

			// Elements are compared with null awareness: two nulls match, but null against a value
			// does not. Otherwise the element's own Equals decides.
			if (xabiw == null)
			{
				if (other.xabiw != null) return false;
			}
			else if (!xabiw.Equals(other.xabiw)) return false;

			if (naawg == null)
			{
				if (other.naawg != null) return false;
			}
			else if (!naawg.Equals(other.naawg)) return false;

			return true;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// A null element contributes 0. Values that compare equal give equal hashes; for
			// example, elements with hashes 3 and 5 give 3 ^ 5 = 6.
			return (xabiw == null ? 0 : xabiw.GetHashCode()) ^ (naawg == null ? 0 : naawg.GetHashCode());
		}
	}
}
