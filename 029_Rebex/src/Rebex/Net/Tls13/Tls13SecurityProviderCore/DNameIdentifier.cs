namespace Rebex.Net.Tls13.Tls13SecurityProviderCore
{
	/// <summary>
	/// Distinguished name identifier: RFC https://tools.ietf.org/html/rfc2253.
	/// Identifier value is considered case-sensitive.
	/// </summary>
	internal struct DNameIdentifier : System.IEquatable<DNameIdentifier>
	{
		private string distinguishedName;

		/// <summary>
		/// Initializes a new instance of the <see cref="DNameIdentifier"/> struct.
		/// </summary>
		/// <exception cref="System.ArgumentException"><paramref name="name"/> is null or empty.</exception>
		/// <param name="name">Name of the distinguished name.</param>
		public DNameIdentifier(string name)
		{
			// Clears all fields first, so the struct is fully assigned before the Name setter is
			// called.
			this = default(DNameIdentifier);
			if (string.IsNullOrEmpty(name))
				throw new System.ArgumentException(nameof(name));
			Name = name;

		}

		/// <summary>
		/// Gets the unprocessed name of the Distinguished name.
		/// </summary>
		public string Name
		{
			readonly get { return distinguishedName; }
			private set
			{
				distinguishedName = value;
			}
		}
		
		public bool Equals(DNameIdentifier other)
		{
			// Ordinal, case-sensitive comparison, matching the rule stated in the type summary.
			return string.Equals(Name, other.Name);
		}

		/// <Summary>
		/// Indicates whether this instance and a specified object are equal.
		/// </Summary>
		/// <returns>
		/// true if <paramref name="obj" /> and this instance are the same type and represent the same value; otherwise, false.
		/// </returns>
		/// <param name="obj">Another object to compare to.</param>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			return obj is DNameIdentifier && Equals((DNameIdentifier) obj);
		}

		/// <Summary>
		/// Returns the hash code for this instance.
		/// </Summary>
		public override int GetHashCode()
		{
			// A default instance has a null Name, so calling GetHashCode on it throws
			// NullReferenceException.
			return Name.GetHashCode();
		}

		/// <summary>
		/// Checks whether the specified <see cref="DNameIdentifier" /> are equal.
		/// </summary>
		/// <param name="left">First matched argument.</param>
		/// <param name="right">Second matched argument.</param>
		/// <returns><c>true</c> if the specified objects are equal; otherwise, <c>false</c>.</returns>
		public static bool operator ==(DNameIdentifier left, DNameIdentifier right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Checks whether the specified <see cref="DNameIdentifier" /> are not equal.
		/// </summary>
		/// <param name="left">First matched argument.</param>
		/// <param name="right">Second matched argument.</param>
		/// <returns><c>true</c> if the specified objects are not equal; otherwise, <c>false</c>.</returns>
		public static bool operator !=(DNameIdentifier left, DNameIdentifier right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Performs a conversion from <see cref="DNameIdentifier" /> to <see cref="string" />.
		/// </summary>
		/// <param name="this">The conversion argument.</param>
		/// <returns>The <paramref name="this" /> as a string.</returns>
		public static implicit operator string(DNameIdentifier @this)
		{
			return @this.Name;
		}

		#region Object

		/// <summary>
		/// Converts to content of this instance to <see cref="string" />.
		/// </summary>
		/// <returns>A <see cref="string" /> that represents this instance.</returns>
		public override string ToString()
		{
			return kmhqr.zqksg("Name: {0}", Name);
		}
		#endregion
	}
}
