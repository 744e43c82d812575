using System;
using System.Runtime.CompilerServices;

namespace przdo
{
	/// <summary>
	/// A representation of getting and holding length in bytes of a certian crypto hash function.
	/// </summary>
	internal readonly struct HashLength : IEquatable<HashLength>
	{
		/// <summary>
		/// No range is enforced; zero or negative values are accepted as given.
		/// </summary>
		private readonly int _length;

		/// <summary>
		/// Initializes a new instance of the <see cref="HashLength" /> struct.
		/// </summary>
		/// <param name="length">The length of a send/receive hash.</param>
		public HashLength(int length) => _length = length;

		/// <summary>
		/// Gets a hash length.
		/// </summary>
		public int Length => _length;

		/// <inheritdoc />
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static implicit operator int(HashLength @this) => @this.Length;

		/// <inheritdoc />
		public bool Equals(HashLength other)
		{
			return _length == other._length;
		}

		/// <inheritdoc />
		public override bool Equals(object? obj)
		{
			return obj is HashLength && Equals((HashLength)obj);
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// The hash code is the length itself, so equal lengths always hash alike.
			return _length;
		}
	}
}
