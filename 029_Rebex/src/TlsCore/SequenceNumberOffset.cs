namespace TlsCore {
	using System;

	/// <summary>
	/// Encapsulates the offset of the sequence number in the vector.
	/// </summary>
	internal struct SequenceNumberOffset : IEquatable<SequenceNumberOffset>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SequenceNumberOffset"/> struct.
		/// </summary>
		/// <param name="position">The sequence number position.</param>
		public SequenceNumberOffset(int position)
		{
			// Clearing the struct first lets the auto-property setter be called inside the
			// constructor.
			this = default(SequenceNumberOffset);
			// The offset is stored without a bounds check; a negative or oversized offset is
			// accepted.
			this.SecurityNumberPosition = position;
		}

		/// <summary>
		/// Gets the sequence number position.
		/// </summary>
		/// <value>Offset of the sequence number in the vector.</value>
		public int SecurityNumberPosition { get; private set; }

		/// <summary>
		/// Returns own value when the struct is implicitly converted to <see cref="int"/>.
		/// </summary>
		/// <param name="this">The instance.</param>
		/// <returns>Own value.</returns>
		public static implicit operator int(SequenceNumberOffset @this)
		{
			// The implicit int conversion lets the offset be used directly as an array index.
			return @this.SecurityNumberPosition;
		}

		/// <summary>
		/// Determines whether the specified <see cref="SequenceNumberOffset"/> is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="SequenceNumberOffset"/> to compare with current instance.</param>
		/// <returns><see langword="true" /> if specified <see cref="SequenceNumberOffset"/> is equal to this instance; otherwise, <see langword="false" />.</returns>
		public bool Equals(SequenceNumberOffset other)
		{
			return this.SecurityNumberPosition == other.SecurityNumberPosition;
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
			return obj is SequenceNumberOffset && this.Equals((SequenceNumberOffset)obj);
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. </returns>
		public override int GetHashCode()
		{
			// The hash code is the offset itself, matching the equality on that single value.
			return this.SecurityNumberPosition;
		}
	}
}
