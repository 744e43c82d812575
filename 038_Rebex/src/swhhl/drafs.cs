using System;
using System.Numerics;

namespace swhhl
{
	/// <summary>
	/// An arbitrary-size integer for the key and signature arithmetic. ToString gives hexadecimal
	/// digits.
	/// </summary>
	internal sealed class drafs
	{
		private readonly BigInteger value;

		private drafs(BigInteger value)
		{
			this.value = value;
		}

		/// <summary>
		/// Gets two.
		/// </summary>
		public static readonly drafs oxqjr = new drafs(new BigInteger(2));

		/// <summary>
		/// Reads an unsigned big-endian number.
		/// </summary>
		public static drafs grmku(byte[] data)
		{
			return new drafs(new BigInteger(data, true, true));
		}

		/// <summary>
		/// Reads a little-endian magnitude with the given sign (1, 0 or -1).
		/// </summary>
		public static drafs hceob(byte[] data, int offset, int length, int sign)
		{
			BigInteger magnitude = new BigInteger(new ReadOnlySpan<byte>(data, offset, length), true, false);
			return new drafs(sign < 0 ? -magnitude : (sign == 0 ? BigInteger.Zero : magnitude));
		}

		public static void kisbe(drafs dividend, drafs divisor, out drafs quotient, out drafs remainder)
		{
			BigInteger rest;
			quotient = new drafs(BigInteger.DivRem(dividend.value, divisor.value, out rest));
			remainder = new drafs(rest);
		}

		public bool yanbh
		{
			get { return value.IsEven; }
		}

		/// <summary>
		/// Returns the bytes big-endian; unsigned leaves out the sign byte.
		/// </summary>
		public byte[] tdiwb(bool signed)
		{
			return value.ToByteArray(!signed, true);
		}

		/// <summary>
		/// Returns (this ^ exponent) mod modulus.
		/// </summary>
		public drafs naldm(drafs exponent, drafs modulus)
		{
			return new drafs(BigInteger.ModPow(value, exponent.value, modulus.value));
		}

		/// <summary>
		/// Returns this mod modulus, from 0 to modulus - 1.
		/// </summary>
		public drafs qvfla(drafs modulus)
		{
			BigInteger result = BigInteger.Remainder(value, modulus.value);
			if (result.Sign < 0)
			{
				result += modulus.value;
			}
			return new drafs(result);
		}

		public drafs qndqw()
		{
			return new drafs(-value);
		}

		public override string ToString()
		{
			if (value.Sign < 0)
			{
				return "-" + new drafs(-value).ToString();
			}
			string hex = value.ToString("X");
			hex = hex.TrimStart('0');
			return hex.Length == 0 ? "0" : hex;
		}

		public override bool Equals(object obj)
		{
			drafs other = obj as drafs;
			return other != null && value == other.value;
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public static implicit operator drafs(int value)
		{
			return new drafs(value);
		}

		public static drafs operator +(drafs left, drafs right)
		{
			return new drafs(left.value + right.value);
		}

		public static drafs operator -(drafs left, drafs right)
		{
			return new drafs(left.value - right.value);
		}

		public static drafs operator *(drafs left, drafs right)
		{
			return new drafs(left.value * right.value);
		}

		public static drafs operator /(drafs left, drafs right)
		{
			return new drafs(left.value / right.value);
		}

		public static drafs operator %(drafs left, drafs right)
		{
			return new drafs(left.value % right.value);
		}

		public static drafs operator >>(drafs left, int shift)
		{
			return new drafs(left.value >> shift);
		}

		public static bool operator ==(drafs left, drafs right)
		{
			if (ReferenceEquals(left, right))
			{
				return true;
			}
			if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
			{
				return false;
			}
			return left.value == right.value;
		}

		public static bool operator !=(drafs left, drafs right)
		{
			return !(left == right);
		}

		public static bool operator <(drafs left, drafs right)
		{
			return left.value < right.value;
		}

		public static bool operator >(drafs left, drafs right)
		{
			return left.value > right.value;
		}

		public static bool operator <=(drafs left, drafs right)
		{
			return left.value <= right.value;
		}

		public static bool operator >=(drafs left, drafs right)
		{
			return left.value >= right.value;
		}
	}
}
