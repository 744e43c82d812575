using System;
using System.Numerics;
using System.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// An arbitrary-size integer for the key and signature arithmetic. ToString gives hexadecimal
	/// digits.
	/// </summary>
	internal sealed class fxedy
	{
		private readonly BigInteger value;

		private fxedy(BigInteger value)
		{
			this.value = value;
		}

		/// <summary>
		/// Gets one.
		/// </summary>
		public static readonly fxedy upruu = new fxedy(BigInteger.One);

		/// <summary>
		/// Gets two.
		/// </summary>
		public static readonly fxedy vebwe = new fxedy(new BigInteger(2));

		/// <summary>
		/// Reads an unsigned big-endian number.
		/// </summary>
		public static fxedy hrjwz(byte[] data)
		{
			return new fxedy(new BigInteger(data, true, true));
		}

		/// <summary>
		/// Reads a little-endian magnitude with the given sign (1, 0 or -1).
		/// </summary>
		public static fxedy wzlwg(byte[] data, int offset, int length, int sign)
		{
			BigInteger magnitude = new BigInteger(new ReadOnlySpan<byte>(data, offset, length), true, false);
			return new fxedy(sign < 0 ? -magnitude : (sign == 0 ? BigInteger.Zero : magnitude));
		}

		public static void qltgm(fxedy dividend, fxedy divisor, out fxedy quotient, out fxedy remainder)
		{
			BigInteger rest;
			quotient = new fxedy(BigInteger.DivRem(dividend.value, divisor.value, out rest));
			remainder = new fxedy(rest);
		}

		/// <summary>
		/// Returns a random number from min to max, both included.
		/// </summary>
		public static fxedy amyjo(fxedy min, fxedy max)
		{
			BigInteger range = max.value - min.value + 1;
			if (range.Sign <= 0)
			{
				throw new ArgumentOutOfRangeException("max");
			}
			byte[] bytes = new byte[range.GetByteCount(true) + 8];
			RandomNumberGenerator.Fill(bytes);
			BigInteger random = new BigInteger(bytes, true, false);
			return new fxedy(min.value + random % range);
		}

		public bool whiko
		{
			get { return value.IsEven; }
		}

		/// <summary>
		/// Returns the bytes big-endian; unsigned leaves out the sign byte.
		/// </summary>
		public byte[] miqyw(bool signed)
		{
			return value.ToByteArray(!signed, true);
		}

		/// <summary>
		/// Returns (this ^ exponent) mod modulus.
		/// </summary>
		public fxedy tlayy(fxedy exponent, fxedy modulus)
		{
			return new fxedy(BigInteger.ModPow(value, exponent.value, modulus.value));
		}

		/// <summary>
		/// Returns this mod modulus, from 0 to modulus - 1.
		/// </summary>
		public fxedy hhrbr(fxedy modulus)
		{
			BigInteger result = BigInteger.Remainder(value, modulus.value);
			if (result.Sign < 0)
			{
				result += modulus.value;
			}
			return new fxedy(result);
		}

		/// <summary>
		/// Returns the inverse of this modulo modulus.
		/// </summary>
		public fxedy bahfv(fxedy modulus)
		{
			BigInteger a = BigInteger.Remainder(value, modulus.value);
			if (a.Sign < 0)
			{
				a += modulus.value;
			}
			BigInteger m = modulus.value;
			BigInteger x0 = BigInteger.Zero;
			BigInteger x1 = BigInteger.One;
			while (a > BigInteger.One)
			{
				if (m.IsZero)
				{
					throw new CryptographicException("The value has no inverse.");
				}
				BigInteger q = BigInteger.DivRem(a, m, out BigInteger r);
				a = m;
				m = r;
				BigInteger t = x1 - q * x0;
				x1 = x0;
				x0 = t;
			}
			if (a.IsZero)
			{
				throw new CryptographicException("The value has no inverse.");
			}
			if (x1.Sign < 0)
			{
				x1 += modulus.value;
			}
			return new fxedy(x1);
		}

		/// <summary>
		/// Returns the number of bits of the magnitude.
		/// </summary>
		public int yszdh()
		{
			return (int)BigInteger.Abs(value).GetBitLength();
		}

		public fxedy zbkpm()
		{
			return new fxedy(-value);
		}

		public override string ToString()
		{
			if (value.Sign < 0)
			{
				return "-" + new fxedy(-value).ToString();
			}
			string hex = value.ToString("X");
			hex = hex.TrimStart('0');
			return hex.Length == 0 ? "0" : hex;
		}

		public override bool Equals(object obj)
		{
			fxedy other = obj as fxedy;
			return other != null && value == other.value;
		}

		public override int GetHashCode()
		{
			return value.GetHashCode();
		}

		public static implicit operator fxedy(int value)
		{
			return new fxedy(value);
		}

		public static fxedy operator +(fxedy left, fxedy right)
		{
			return new fxedy(left.value + right.value);
		}

		public static fxedy operator -(fxedy left, fxedy right)
		{
			return new fxedy(left.value - right.value);
		}

		public static fxedy operator *(fxedy left, fxedy right)
		{
			return new fxedy(left.value * right.value);
		}

		public static fxedy operator /(fxedy left, fxedy right)
		{
			return new fxedy(left.value / right.value);
		}

		public static fxedy operator %(fxedy left, fxedy right)
		{
			return new fxedy(left.value % right.value);
		}

		public static fxedy operator >>(fxedy left, int shift)
		{
			return new fxedy(left.value >> shift);
		}

		public static bool operator ==(fxedy left, fxedy right)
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

		public static bool operator !=(fxedy left, fxedy right)
		{
			return !(left == right);
		}

		public static bool operator <(fxedy left, fxedy right)
		{
			return left.value < right.value;
		}

		public static bool operator >(fxedy left, fxedy right)
		{
			return left.value > right.value;
		}

		public static bool operator <=(fxedy left, fxedy right)
		{
			return left.value <= right.value;
		}

		public static bool operator >=(fxedy left, fxedy right)
		{
			return left.value >= right.value;
		}
	}
}
