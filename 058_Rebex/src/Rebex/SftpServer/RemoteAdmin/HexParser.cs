/*
 * Converts hex text to bytes, with an optional "0x" prefix in any case. For example, "0x1A2B"
 * gives { 0x1A, 0x2B }.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.RemoteAdmin;

public static class HexParser
{
    public static bool TryParseHexString(string? str, [NotNullWhen(true)] out byte[]? result)
    {
        // A null input throws instead of returning false.
        if (str == null)
        {
            throw new ArgumentNullException(nameof(str));
        }

        if (str.Length == 0)
        {
            result = Array.Empty<byte>();
            return true;
        }

        // A lone "0x" leaves an empty span, which passes the length check and yields an empty
        // array.
        ReadOnlySpan<char> span = str.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase) ? str.AsSpan(2) : str.AsSpan();
        if (span.Length % 2 != 0)
        {
            result = null;
            return false;
        }

        result = new byte[(span.Length / 2)];

        for (int i = 0; i < span.Length; i += 2)
        {
            // Each two-character pair is parsed straight into its slot. Any non-hex pair makes the
            // whole parse fail.
            if (byte.TryParse(span.Slice(i, 2), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out result[i / 2]) == false)
            {
                result = null;
                return false;
            }
        }

        return true;
    }
}
