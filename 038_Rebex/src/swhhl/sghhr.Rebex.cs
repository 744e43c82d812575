using System;

namespace swhhl
{
	/// <summary>
	/// Represents a triple of values.
	/// </summary>
	internal class sghhr<T0, T1, T2>
	{
		/// <summary>
		/// Gets the first value.
		/// </summary>
		public T0 qbboc
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the second value.
		/// </summary>
		public T1 oiseh
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the third value.
		/// </summary>
		public T2 izixi
		{
			get;
			private set;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="sghhr{T0,T1,T2}"/> class.
		/// </summary>
		/// <param name="first">The first value.</param>
		/// <param name="second">The second value.</param>
		/// <param name="third">The third value.</param>
		public sghhr(T0 first, T1 second, T2 third)
		{
			// Values are set only here. Equals and GetHashCode therefore stay stable while the
			// triple is used as a dictionary key, as long as the elements themselves don't change.
			qbboc = first;
			oiseh = second;
			izixi = third;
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
			// Only another sghhr with the same type arguments can compare equal. A null or an
			// object of another type gives false.
			sghhr<T0, T1, T2> other = obj as sghhr<T0, T1, T2>;
			if (other == null) return false;

			// Each element is compared with null awareness: two nulls match, but null against a
			// value does not. Otherwise the element's own Equals decides.
			if (qbboc == null)
			{
				if (other.qbboc != null) return false;
			}
			else if (!qbboc.Equals(other.qbboc)) return false;

			if (oiseh == null)
			{
				if (other.oiseh != null) return false;
			}
			else if (!oiseh.Equals(other.oiseh)) return false;

			if (izixi == null)
			{
				if (other.izixi != null) return false;
			}
			else if (!izixi.Equals(other.izixi)) return false;

			return true;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// A null element contributes 0. Element hashes 1, 2 and 4 give 1 ^ 2 ^ 4 = 7. XOR
			// ignores position, so swapped values share a hash while Equals still tells them
			// apart.
			return (qbboc == null ? 0 : qbboc.GetHashCode()) ^ (oiseh == null ? 0 : oiseh.GetHashCode()) ^ (izixi == null ? 0 : izixi.GetHashCode());
		}
	}
}
