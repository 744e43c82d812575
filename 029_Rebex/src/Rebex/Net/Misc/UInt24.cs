using System;

namespace Rebex.Net.Misc
{
	/// <summary>
	/// An unsigned 24-bit number, as TLS length fields hold it. Byte0 is the least significant
	/// byte and Byte2 the most significant; the constructor takes them in that order.
	/// </summary>
	internal struct UInt24 : IEquatable<UInt24>
	{
		public const int MaxValue = 0xFFFFFF;

		private readonly byte _byte0;
		private readonly byte _byte1;
		private readonly byte _byte2;

		public UInt24(byte byte0, byte byte1, byte byte2)
		{
			_byte0 = byte0;
			_byte1 = byte1;
			_byte2 = byte2;
		}

		public byte Byte0 { get { return _byte0; } }
		public byte Byte1 { get { return _byte1; } }
		public byte Byte2 { get { return _byte2; } }

		public static implicit operator int(UInt24 value)
		{
			return value._byte0 | (value._byte1 << 8) | (value._byte2 << 16);
		}

		/// <summary>
		/// A value outside 0 to 16777215 does not fit and throws.
		/// </summary>
		public static explicit operator UInt24(int value)
		{
			if (value < 0 || value > MaxValue)
				throw new OverflowException("The value does not fit in 24 bits.");
			return new UInt24((byte)value, (byte)(value >> 8), (byte)(value >> 16));
		}

		public bool Equals(UInt24 other)
		{
			return (int)this == (int)other;
		}

		public override bool Equals(object obj)
		{
			return obj is UInt24 && Equals((UInt24)obj);
		}

		public override int GetHashCode()
		{
			return (int)this;
		}

		public override string ToString()
		{
			return ((int)this).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
