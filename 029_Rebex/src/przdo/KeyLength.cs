using System;

namespace przdo
{
	/// <summary>
	/// A representation of getting and holding length in bytes of a certain crypto key.
	/// </summary>
	internal readonly struct KeyLength : IEquatable<KeyLength>
	{
		/// <summary>
		/// No validation is done, so any integer, including zero or negative, is kept.
		/// </summary>
		private readonly int _length;

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyLength" /> struct.
		/// </summary>
		/// <param name="length">The length of a key.</param>
		public KeyLength(int length) => _length = length;

		/// <summary>
		/// Gets a key length.
		/// </summary>
		public int Length => _length;

		/// <inheritdoc />
		public static implicit operator int(KeyLength @this) => @this.Length;

		/// <inheritdoc />
		public bool Equals(KeyLength other)
		{
			return _length == other._length;
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			return obj is KeyLength && Equals((KeyLength)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			return _length;
		}
	}
}
