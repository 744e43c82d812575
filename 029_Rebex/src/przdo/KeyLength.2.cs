/*
 * Holds a key length in bits, which must be above zero. Bits and Bytes return Undefined (-1) for a
 * default value instead of throwing. Bytes uses integer division: 2048 bits gives 256 bytes, and
 * 521 bits gives 65.
 */
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using mpufw;
using przdo;

namespace przdo
{
	internal struct KeyLength : IEquatable<KeyLength>
	{
		public KeyLength(int lengthInBits)
		{
			this = default(KeyLength);
			if (lengthInBits <= 0)
			{
				throw new ArgumentOutOfRangeException(gp.he(42296));
			}
			this.bits = lengthInBits;
			this.IsInitialized = true;
		}

		public bool IsInitialized
		{
			readonly get
			{
				return this.isInitialized;
			}
			private set
			{
				this.isInitialized = value;
			}
		}

		public int Bits
		{
			get
			{
				if (!this.IsInitialized)
				{
					return -1;
				}
				return this.bits;
			}
		}

		public int Bytes
		{
			get
			{
				if (!this.IsInitialized)
				{
					return -1;
				}
				return this.bits / 8;
			}
		}

		/// <summary>
		/// Compares through Bits, so two default values are equal (-1 == -1) and never equal any
		/// constructed length.
		/// </summary>
		public bool Equals(KeyLength other)
		{
			return this.Bits == other.Bits;
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj is KeyLength && this.Equals((KeyLength)obj);
		}

		public override int GetHashCode()
		{
			return this.Bits;
		}

		public static bool operator ==(KeyLength left, KeyLength right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(KeyLength left, KeyLength right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// A default value converts to -1.
		/// </summary>
		public static implicit operator int(KeyLength @this)
		{
			return @this.Bits;
		}

		public const int Undefined = -1;

		[CompilerGenerated]
		private int bits;

		private bool isInitialized;
	}
}
