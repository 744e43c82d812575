/*
 * Holds a vector size that must be above zero. It has no initialized flag, so a default value has
 * Value 0, which the constructor never produces. Equality and hash code both use Value alone.
 */
using System;
using System.Net.Sockets;
using mpufw;
using przdo;

namespace przdo
{
	internal struct VectorSize : IEquatable<VectorSize>
	{
		public VectorSize(int size)
		{
			this = default(VectorSize);
			if (size <= 0)
			{
				throw new ArgumentOutOfRangeException(gp.he(42484));
			}
			this.Value = size;
		}

		public int Value
		{
			readonly get
			{
				return this.value;
			}
			private set
			{
				this.value = value;
			}
		}

		public static implicit operator int(VectorSize @this)
		{
			return @this.Value;
		}

		public bool Equals(VectorSize other)
		{
			return this.Value == other.Value;
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is VectorSize && this.Equals((VectorSize)obj);
		}

		public override int GetHashCode()
		{
			return this.Value;
		}

		public static bool operator ==(VectorSize left, VectorSize right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(VectorSize left, VectorSize right)
		{
			return !left.Equals(right);
		}

		private int value;
	}
}
