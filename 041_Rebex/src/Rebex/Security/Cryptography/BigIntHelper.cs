using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	// internal class that offers helper methods for manipulation of serialized BigInteger.
	internal class BigIntHelper
	{
		/// <summary>
		/// Trims given big-endian BigInteger serialization of leading zeroes.
		/// </summary>
		public static byte[] Trim(byte[] source)
		{
			if (source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}

			// Non-empty input with a non-zero first byte is returned as the same array, not a
			// copy, so callers must not assume Trim allocates.
			if (source.Length > 0)
			{
				// we found a non-zero value - we have nothing to trim
				if (source[0] != 0)
				{
					return source;
				}

				// we look for the first non-zero value
				for (var i = 0; i < source.Length; i++)
				{
					if (source[i] != 0)
					{
						// found, we create new array without it
						int length = Math.Max(1, source.Length - i);
						byte[] val = new byte[length];
						Array.Copy(source, i, val, 0, length);
						return val;
					}
				}
			}

			// input is empty or contains zero values
			return new byte[1];
		}

		/// <summary>
		/// Pads given big-endian BigInteger serialization with leading zeroes so that the result interpreted as positive value.
		/// </summary>
		public static byte[] Pad(byte[] value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			// An empty serialization is read as zero and comes back as a single zero byte.
			if (value.Length == 0)
			{
				// empty field - returning 0
				return new byte[1];
			}

			// the first byte is >128 - we add extra byte to make the value positive
			if (value[0] >= 128)
			{
				value = Pad(value, value.Length + 1);
			}

			return value;
		}

		/// <summary>
		/// Pads given byte field with leading zeroes so that the result will take the minimumLength bytes.
		/// </summary>
		private static byte[] Pad(byte[] value, int minimumLength)
		{
			// Input that is already long enough is returned unchanged, not copied.
			if (value.Length >= minimumLength)
			{
				return value;
			}

			// we add the leading zeroes to get required length
			byte[] result = new byte[minimumLength];

			// Right-aligns the value so the new leading bytes stay zero.
			value.CopyTo(result, minimumLength - value.Length);
			return result;
		}
	}
}
