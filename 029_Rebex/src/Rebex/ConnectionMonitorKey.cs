using System;

namespace Rebex
{
	/// <summary>
	/// Key that wraps an integer hash code.
	/// </summary>
	internal struct ConnectionMonitorKey : IEquatable<ConnectionMonitorKey>
	{
		/// <summary>
		/// Gets the key's hash code.
		/// </summary>
		/// <value>
		/// The hashcode.
		/// </value>
		public int Hashcode { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionMonitorKey"/> struct.
		/// </summary>
		/// <param name="hashcode">The hashcode.</param>
		public ConnectionMonitorKey(int hashcode)
		{
			Hashcode = hashcode;
		}

		/// <summary>
		/// Implicit conversion to <see cref="Int32"/>.
		/// </summary>
		/// <param name="this">The key instance.</param>
		/// <returns>
		/// The integer value of the key.
		/// </returns>
		public static implicit operator int(ConnectionMonitorKey @this)
		{
			return @this.Hashcode;
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
		/// </returns>
		public bool Equals(ConnectionMonitorKey other)
		{
			// Equality rests on Hashcode alone, so two keys built from the same integer are one
			// lookup key; default(ConnectionMonitorKey) matches a key made from 0.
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
			// A ConnectionSemaphoreKey or a boxed int carrying the same value is not equal here;
			// null also lands on false.
			if (obj is ConnectionMonitorKey item)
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
			// Must stay in step with Equals: keys that compare equal return the same value.
			return Hashcode;
		}
	}
}
