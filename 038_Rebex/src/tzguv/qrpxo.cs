using System;
using System.Security.Cryptography;

namespace tzguv
{
	/// <summary>
	/// ASN.1: Integer (two's complement, big-endian content).
	/// </summary>
	internal class qrpxo : Asn1Primitive
	{
		public qrpxo()
		{
		}

		public qrpxo(int value)
			: base(xkjxt.jcewq, Encode(value))
		{
		}

		/// <summary>
		/// Takes the two's complement content as it is (a copy of it).
		/// </summary>
		public qrpxo(byte[] value)
			: base(xkjxt.jcewq, (byte[])value.Clone())
		{
		}

		public override void nilog(xkjxt tag, bool constructed, int index)
		{
			tsujt.xjvyx(xkjxt.jcewq, tag, constructed);
			base.nilog(tag, constructed, index);
		}

		/// <summary>
		/// Returns the value as an Int32; throws when it does not fit.
		/// </summary>
		public int unfih()
		{
			byte[] content = egvkl;
			if (content == null || content.Length == 0 || content.Length > 4)
			{
				throw new CryptographicException("Invalid ASN.1 integer.");
			}
			int value = (sbyte)content[0];
			for (int i = 1; i < content.Length; i++)
			{
				value = (value << 8) | content[i];
			}
			return value;
		}

		/// <summary>
		/// Returns the unsigned big-endian magnitude of the content (leading zeros dropped).
		/// </summary>
		public static byte[] gopty(byte[] content)
		{
			int start = 0;
			while (start < content.Length - 1 && content[start] == 0)
			{
				start++;
			}
			byte[] result = new byte[content.Length - start];
			Array.Copy(content, start, result, 0, result.Length);
			return result;
		}

		/// <summary>
		/// Returns the unsigned magnitude padded with leading zeros to at least minLength bytes;
		/// throws when it is longer than maxLength.
		/// </summary>
		public static byte[] xfhcn(byte[] value, int minLength, int maxLength)
		{
			byte[] magnitude = gopty(value);
			if (magnitude.Length > maxLength)
			{
				throw new CryptographicException("Integer value is too long.");
			}
			if (magnitude.Length >= minLength)
			{
				return magnitude;
			}
			byte[] result = new byte[minLength];
			Array.Copy(magnitude, 0, result, minLength - magnitude.Length, magnitude.Length);
			return result;
		}

		/// <summary>
		/// Tells whether both arrays hold the same bytes.
		/// </summary>
		public static bool xontv(byte[] first, byte[] second)
		{
			if (first == null || second == null)
			{
				return first == second;
			}
			return first.AsSpan().SequenceEqual(second);
		}

		private static byte[] Encode(int value)
		{
			int length = 4;
			while (length > 1)
			{
				int top = value >> (8 * (length - 1));
				int next = (value >> (8 * (length - 2))) & 0x80;
				if ((top == 0 && next == 0) || (top == -1 && next != 0))
				{
					length--;
				}
				else
				{
					break;
				}
			}
			byte[] result = new byte[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = (byte)(value >> (8 * (length - 1 - i)));
			}
			return result;
		}
	}
}
