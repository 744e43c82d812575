/*
 * Value wrapper for an int length. Equality and hashing use the int alone, and the wrapper
 * converts implicitly back to int, so new qdusm(16) reads as 16 and hashes to 16.
 */
using System;
using System.Runtime.CompilerServices;

namespace tvxml;

internal struct qdusm : IEquatable<qdusm>
{
	private int length;

	public int Length
	{
		readonly get
		{
			return length;
		}
		private set
		{
			length = value;
		}
	}

	public qdusm(int length)
	{
		// Clears the struct first, so that assigning through the property setter inside the
		// constructor is allowed.
		this = default(qdusm);
		Length = length;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static implicit operator int(qdusm @this)
	{
		return @this.Length;
	}

	public bool Equals(qdusm other)
	{
		return Length == other.Length;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		return obj is qdusm && Equals((qdusm)obj);
	}

	public override int GetHashCode()
	{
		return Length;
	}
}
