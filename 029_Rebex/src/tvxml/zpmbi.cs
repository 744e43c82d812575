/*
 * Value wrapper for an int sequence number, converting implicitly to int. Equality compares the
 * int, and the hash is the int itself.
 */
using System;

namespace tvxml;

internal struct zpmbi : IEquatable<zpmbi>
{
	private int sequenceNumber;

	public int SequenceNumber
	{
		readonly get
		{
			return sequenceNumber;
		}
		private set
		{
			sequenceNumber = value;
		}
	}

	public zpmbi(int sequenceNumber)
	{
		// Clears the struct before assigning through the setter, as qdusm does.
		this = default(zpmbi);
		SequenceNumber = sequenceNumber;
	}

	public static implicit operator int(zpmbi @this)
	{
		return @this.SequenceNumber;
	}

	public bool Equals(zpmbi other)
	{
		return SequenceNumber == other.SequenceNumber;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		return obj is zpmbi && Equals((zpmbi)obj);
	}

	public override int GetHashCode()
	{
		return SequenceNumber;
	}
}
