using System;
using System.Runtime.CompilerServices;

namespace Rebex.Security.Cryptography
{
	/// <summary>
	/// Encoding utilities for the ASN (DER encoding).
	/// </summary>
	internal class DerEncoding
	{
		/// <summary>
		/// Removes all leading zeros but at least one byte is returned.
		/// </summary>
		/// <param name="source">The source.</param>
		/// <returns>Returns copy of stripped source.</returns>
		public static byte[] StripLeadingZeros(byte[] source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			if (source.Length == 0 || source[0] == 0x00)
			{
				for (int i = 0; i < source.Length; i++)
				{
					if (source[i] != 0x00)
					{
						// For example, {00, 00, 7F} gives {7F}.
						int tmpLen = Math.Max(1, source.Length - i);
						var tmp = new byte[tmpLen];
						Array.Copy(source, i, tmp, 0, tmpLen);
						return tmp;
					}
				}

				// Reached for an empty or all-zero input, so zero is always encoded as one 0x00
				// byte.
				return new byte[] { 0x00 };
			}

			// A source that already starts with a nonzero byte is returned as the same array, not
			// a copy.
			return source;
		}

		/// <summary>
		/// Adds leading zeros (if number is negative - thus, the most significant bit is set).
		/// </summary>
		public static byte[] AddLeadingZerosIfNegative(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}

			if (value.Length == 0)
			{
				return new byte[] { 0x00 };
			}

			// A top bit of 1 would read as negative in DER, so {80, 01} becomes {00, 80, 01}.
			if (value[0] >= 0x80)
			{
				value = AddLeadingZero(value, value.Length + 1);
			}

			return value;
		}

		private static byte[] AddLeadingZero(byte[] source, int desiredLength)
		{
			if (source.Length >= desiredLength)
			{
				return source;
			}

			var result = new byte[desiredLength];
			// Right-aligns the source, so the new array's leading bytes stay zero.
			source.CopyTo(result, desiredLength - source.Length);
			return result;
		}
	}
}
