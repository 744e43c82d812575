namespace TlsCore {
	using System;

	/// <summary>
	/// Encapsulates the AEAD security strength value.
	/// </summary>
	internal struct AeadSecurityStrength : IEquatable<AeadSecurityStrength>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AeadSecurityStrength"/> struct.
		/// </summary>
		/// <param name="securityStrength">The level of security.</param>
		public AeadSecurityStrength(int securityStrength)
		{
			// Clearing the struct first lets the auto-property setter be called inside the
			// constructor.
			this = default(AeadSecurityStrength);
			// Any int is accepted, including zero and negative numbers; no range check is made
			// here.
			this.SecurityStrength = securityStrength;
		}

		/// <summary>
		/// Gets a value indicating the level of security.
		/// </summary>
		/// <value>The level of security.</value>
		public int SecurityStrength { get; private set; }

		/// <summary>
		/// Returns own value when the struct is implicitly converted to <see cref="int"/>.
		/// </summary>
		/// <param name="this">The instance.</param>
		/// <returns>Own value.</returns>
		public static implicit operator int(AeadSecurityStrength @this)
		{
			// The implicit int conversion lets a strength be compared directly with a byte count,
			// as the tag constructor does.
			return @this.SecurityStrength;
		}

		/// <summary>
		/// Determines whether the specified <see cref="AeadSecurityStrength"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="AeadSecurityStrength"/> to compare with current instance.</param>
		/// <returns><see langword="true" /> if specified <see cref="AeadSecurityStrength"/> is equal to this instance; otherwise, <see langword="false" />.</returns>
		public bool Equals(AeadSecurityStrength other)
		{
			return this.SecurityStrength == other.SecurityStrength;
		}

		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="object"/> to compare with current instance.</param>
		/// <returns><see langword="true" /> if specified <see cref="object"/> is equal to this instance; otherwise, <see langword="false" />.</returns>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is AeadSecurityStrength && this.Equals((AeadSecurityStrength)obj);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
		public override int GetHashCode()
		{
			// The hash code is the strength itself, so equal strengths always hash alike.
			return this.SecurityStrength;
		}
	}
}
