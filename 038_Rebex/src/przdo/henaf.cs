using System;

namespace przdo
{
	/// <summary>
	/// ASN.1: Integer (two's complement, big-endian content).
	/// </summary>
	internal class henaf : spzaq
	{
		/// <summary>
		/// Default constructor (used for DER/BER decoding).
		/// </summary>
		public henaf()
			: base()
		{
		}

		public henaf(int value)
			: base(ydwri.pmeqv, Encode(value))
		{
		}

		/// <summary>
		/// Takes the two's complement content as it is (a copy of it).
		/// </summary>
		public henaf(byte[] value)
			: this(value, true)
		{
		}

		/// <summary>
		/// With signed false the bytes are an unsigned big-endian magnitude: leading zeros are
		/// dropped and one zero is added where the top bit would read as a sign.
		/// </summary>
		public henaf(byte[] value, bool signed)
			: base(ydwri.pmeqv, signed ? (byte[])value.Clone() : FromUnsigned(value))
		{
		}

		public override void egoam(ydwri resolution, bool primitive, int tag)
		{
			fcgca.jkthr(ydwri.pmeqv, resolution, primitive);
			base.egoam(resolution, primitive, tag);
		}

		/// <summary>
		/// Returns the value as an Int32; throws when it does not fit.
		/// </summary>
		public int xdkqd()
		{
			byte[] content = ihtaf;
			if (content == null || content.Length == 0 || content.Length > 4)
			{
				throw new System.Security.Cryptography.CryptographicException("Invalid ASN.1 integer.");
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
		public static byte[] khres(byte[] content)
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
		public static byte[] vbslb(byte[] value, int minLength, int maxLength)
		{
			byte[] magnitude = khres(value);
			if (magnitude.Length > maxLength)
			{
				throw new System.Security.Cryptography.CryptographicException("Integer value is too long.");
			}
			if (magnitude.Length >= minLength)
			{
				return magnitude;
			}
			byte[] result = new byte[minLength];
			Array.Copy(magnitude, 0, result, minLength - magnitude.Length, magnitude.Length);
			return result;
		}

		public static henaf skbjn(byte[] ber)
		{
			henaf value = new henaf();
			fcgca.qjbrq(value, ber, 0, ber.Length);
			return value;
		}

		/// <summary>
		/// Tells whether both arrays hold the same bytes.
		/// </summary>
		public static bool ydvld(byte[] first, byte[] second)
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

		private static byte[] FromUnsigned(byte[] value)
		{
			byte[] magnitude = khres(value);
			if (magnitude.Length == 0)
			{
				return new byte[1];
			}
			if ((magnitude[0] & 0x80) == 0)
			{
				return magnitude;
			}
			byte[] result = new byte[magnitude.Length + 1];
			Array.Copy(magnitude, 0, result, 1, magnitude.Length);
			return result;
		}
	}
}
