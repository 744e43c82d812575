/*
 * Parses a hex string, with an optional case-insensitive "0x" prefix, into bytes, and returns
 * false on an odd digit count or a non-hex pair.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System;

namespace qdhhk;

public static class HexParser
{
	public static bool TryParse(string str, [NotNullWhen(true)] out byte[]? bytes)
	{
		if (str == null)
		{
			throw new ArgumentNullException("str");
		}
		if (str.Length == 0)
		{
			bytes = Array.Empty<byte>();
			return true;
		}
		// "0x" alone leaves no digits and yields an empty array. "0x0aFF" gives { 0x0A, 0xFF }.
		ReadOnlySpan<char> digits = (str.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase) ? str.AsSpan(2) : str.AsSpan());
		if (digits.Length % 2 != 0)
		{
			bytes = null;
			return false;
		}
		bytes = new byte[digits.Length / 2];
		for (int index = 0; index < digits.Length; index += 2)
		{
			if (!byte.TryParse(digits.Slice(index, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[index / 2]))
			{
				bytes = null;
				return false;
			}
		}
		return true;
	}
}
