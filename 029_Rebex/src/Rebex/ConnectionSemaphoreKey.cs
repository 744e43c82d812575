using Rebex;
using System;
using System.Runtime.CompilerServices;

namespace Rebex
{
	/// <summary>
	/// Key that wraps an integer hash code.
	/// </summary>
	internal struct ConnectionSemaphoreKey : IEquatable<ConnectionSemaphoreKey>
	{
		/// <summary>
		/// Gets the key's hash code.
		/// </summary>
		/// <value>
		/// The hashcode.
		/// </value>
		public int Hashcode { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionSemaphoreKey"/> struct.
		/// </summary>
		/// <param name="hashcode">The hashcode.</param>
		public ConnectionSemaphoreKey(int hashcode)
		{
			Hashcode = hashcode;
		}

		/// <summary>
		/// Implicits the conversion to <see cref="Int32"/>.
		/// </summary>
		/// <param name="this">The semaphore key instance.</param>
		/// <returns>
		/// The integer value of the key.
		/// </returns>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static implicit operator int(ConnectionSemaphoreKey @this)
		{
			// The conversion drops the key type, so a monitor key and a semaphore key built from
			// the same integer give equal ints.
			return @this.Hashcode;
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
		/// </returns>
		public bool Equals(ConnectionSemaphoreKey other)
		{
			// Equal Hashcode means equal keys; default(ConnectionSemaphoreKey) matches a key made
			// from 0.
			return Hashcode == other.Hashcode;
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="Object" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="Object" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			// Only another ConnectionSemaphoreKey can match; a ConnectionMonitorKey or int with
			// the same number returns false, as does null.
			if (obj is ConnectionSemaphoreKey item)
			{
				return Equals(item);
			}
			return false;
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
		/// </returns>
		public override int GetHashCode()
		{
			// Returning the wrapped value keeps hashing consistent with Equals, which compares
			// that same value.
			return Hashcode;
		}
	}
}
