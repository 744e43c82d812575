using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Rebex.SftpServer.Extensions;

public static class TypeConverter
{
    /// <summary>
    /// Converts the string representation of a byte array to its <see cref="byte"/> array equivalent.
    /// An returned value indicates whether the conversion succeeded or failed.
    /// </summary>
    /// <param name="s">String to parse into byte array</param>
    /// <param name="bytes">Output of byte array</param>
    /// <returns>True if the conversion succeeded</returns>
    /// <exception cref="ArgumentNullException">Parameter cannot be null</exception>
    public static bool TryToByteArray(string s, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out byte[]? bytes)
    {
        // An empty string parses to an empty array, but null is a caller error.
        if (s == null) throw new ArgumentNullException(nameof(s));

        if (s.Length == 0)
        {
            bytes = [];
            return true;
        }

        // An optional "0x" or "0X" prefix is skipped, so "0x0aFF" gives {0x0A, 0xFF}. A bare "0x"
        // leaves an empty span and gives an empty array.
        var span = s.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase) ? s.AsSpan(2) : s.AsSpan();
        // Every byte needs two hex digits, so an odd digit count fails.
        if (span.Length % 2 != 0)
        {
            bytes = null;
            return false;
        }

        bytes = new byte[span.Length / 2];
        for (var i = 0; i < span.Length; i += 2)
        {
            // Each pair of characters becomes one byte at index i / 2. On any non-hex pair the
            // partly filled array is dropped.
            if (!byte.TryParse(span.Slice(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out bytes[i / 2]))
            {
                bytes = null;
                return false;
            }
        }
        return true;
    }
}
