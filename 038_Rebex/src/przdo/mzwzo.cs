// Written from its callers (vvfjp and the signers of przdo): byte array copies and comparisons.
namespace przdo
{
	internal static partial class mzwzo
	{
		/// <summary>
		/// Returns a copy of the array (null for null).
		/// </summary>
		internal static byte[] wojkx(byte[] data)
		{
			return data == null ? null : (byte[])data.Clone();
		}

		/// <summary>
		/// Tells whether both arrays hold the same bytes.
		/// </summary>
		internal static bool baoea(byte[] first, byte[] second)
		{
			return henaf.ydvld(first, second);
		}

		/// <summary>
		/// Returns the unsigned big-endian value without its leading zero bytes (one byte is kept).
		/// </summary>
		internal static byte[] riqoi(byte[] value)
		{
			return henaf.khres(value);
		}

		/// <summary>
		/// Returns the length of the value without its leading zero bytes.
		/// </summary>
		internal static int vqoig(byte[] value)
		{
			return henaf.khres(value).Length;
		}

		/// <summary>
		/// Returns the value left-padded with zero bytes to the given length (a longer value as it is).
		/// </summary>
		internal static byte[] xnrdn(byte[] value, int length)
		{
			if (value.Length >= length)
			{
				return value;
			}
			byte[] result = new byte[length];
			System.Array.Copy(value, 0, result, length - value.Length, value.Length);
			return result;
		}

		/// <summary>
		/// Returns a copy of count bytes of the array from offset.
		/// </summary>
		internal static byte[] saskp(byte[] data, int offset, int count)
		{
			byte[] result = new byte[count];
			System.Array.Copy(data, offset, result, 0, count);
			return result;
		}

		/// <summary>
		/// Joins the arrays one after another.
		/// </summary>
		internal static byte[] jlrra(byte[][] parts)
		{
			int length = 0;
			foreach (byte[] part in parts)
			{
				length += part.Length;
			}
			byte[] result = new byte[length];
			int offset = 0;
			foreach (byte[] part in parts)
			{
				System.Array.Copy(part, 0, result, offset, part.Length);
				offset += part.Length;
			}
			return result;
		}

		/// <summary>
		/// Tells whether count bytes of both arrays are the same, in time that does not depend on where they differ.
		/// </summary>
		internal static bool ipzjn(byte[] first, int firstOffset, byte[] second, int secondOffset, int count)
		{
			return System.Security.Cryptography.CryptographicOperations.FixedTimeEquals(new System.ReadOnlySpan<byte>(first, firstOffset, count), new System.ReadOnlySpan<byte>(second, secondOffset, count));
		}

		/// <summary>
		/// Tells whether count bytes of both arrays are the same (a digest check).
		/// </summary>
		internal static bool cwjjs(byte[] first, int firstOffset, byte[] second, int secondOffset, int count)
		{
			return ipzjn(first, firstOffset, second, secondOffset, count);
		}

		/// <summary>
		/// Returns the two arrays joined, the first one's bytes first.
		/// </summary>
		internal static byte[] rjhmi(byte[] first, byte[] second)
		{
			byte[] result = new byte[first.Length + second.Length];
			System.Buffer.BlockCopy(first, 0, result, 0, first.Length);
			System.Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
			return result;
		}

		/// <summary>
		/// Tells whether the array is null or empty.
		/// </summary>
		internal static bool uqzoc(byte[] data)
		{
			return data == null || data.Length == 0;
		}

		/// <summary>
		/// Reads a big-endian 32-bit unsigned integer at offset (szmmc, ydjpg).
		/// </summary>
		internal static uint pnimr(byte[] data, int offset)
		{
			return System.Buffers.Binary.BinaryPrimitives.ReadUInt32BigEndian(new System.ReadOnlySpan<byte>(data, offset, 4));
		}

		/// <summary>
		/// Tells whether both hold the same bytes, in time that does not depend on where they differ.
		/// </summary>
		internal static bool jyfup(Rebex.ArrayView<byte> first, Rebex.ArrayView<byte> second)
		{
			return System.Security.Cryptography.CryptographicOperations.FixedTimeEquals(first, second);
		}

		/// <summary>
		/// Returns the unsigned big-endian value fitted to the length: left-padded with zero bytes, or
		/// without its extra leading zero bytes (a value that still does not fit is returned as it is).
		/// </summary>
		internal static byte[] uzdlr(byte[] value, int length)
		{
			if (value.Length > length)
			{
				int start = 0;
				while (start < value.Length - length && value[start] == 0)
				{
					start++;
				}
				return start == value.Length - length ? saskp(value, start, length) : value;
			}
			return xnrdn(value, length);
		}

		/// <summary>
		/// As henaf.vbslb (the value without its leading zero bytes, left-padded to at least minLength),
		/// with the exception for a value longer than maxLength made by createException.
		/// </summary>
		internal static byte[] ulqia(byte[] value, int minLength, int maxLength, System.Func<string, System.Exception> createException)
		{
			byte[] trimmed = riqoi(value);
			if (trimmed.Length > maxLength)
			{
				throw createException("Integer value is too long.");
			}
			return xnrdn(trimmed, minLength);
		}

		/// <summary>
		/// Returns a copy of count bytes of the array from offset (as saskp).
		/// </summary>
		internal static byte[] zycdk(byte[] data, int offset, int count)
		{
			return saskp(data, offset, count);
		}
	}
}
