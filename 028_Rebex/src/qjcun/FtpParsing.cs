/*
 * Parses wildcard patterns into case-insensitive regexes and fixed-width timestamp digits into UTC
 * DateTime values. It also parses host-port strings in a pipe-delimited form and in a form of six
 * comma-separated numbers. The Try methods return false on malformed input, while ParseTimestamp
 * throws.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;


namespace qjcun
{
    internal static class FtpParsing
    {
        public const byte Cr = 13;
        public const byte Lf = 10;

        /// <summary>
        /// Only a pattern containing '*' or '?' gets a regex. The pattern is escaped, the escaped
        /// wildcard forms are swapped for regex fragments, and fixed text is added before and
        /// after. Without a wildcard, regex is null and the method returns false.
        /// </summary>
        public static bool TryGetWildcardRegex(string pattern, out Regex regex)
        {
            if (pattern.IndexOfAny(WildcardChars) >= 0)
            {
                string escaped = Regex.Escape(pattern).Replace(bt.cj(23795), bt.cj(23804)).Replace(bt.cj(23801), bt.cj(7585));
                regex = new Regex(bt.cj(23802) + escaped + bt.cj(23748), RegexOptions.IgnoreCase);
                return true;
            }
            regex = null;
            return false;
        }
        /// <summary>
        /// Reads fixed positions: four digits of year, then two each of month, day, hour, minute
        /// and second. Characters after the fourteenth are ignored. Shorter input or an impossible
        /// date throws ArgumentOutOfRangeException, and non-digits throw FormatException.
        /// </summary>
        public static DateTime ParseTimestamp(string value)
        {
            return new DateTime(int.Parse(value.Substring(0, 4)), int.Parse(value.Substring(4, 2)), int.Parse(value.Substring(6, 2)), int.Parse(value.Substring(8, 2)), int.Parse(value.Substring(10, 2)), int.Parse(value.Substring(12, 2)), DateTimeKind.Utc);
        }
        public static bool TryParseExtendedAddress(string value, out IPAddress address, out int port)
        {
            address = IPAddress.Any;
            port = 0;
            // Splitting a value with leading and trailing delimiters, such as |a|b|c|, gives five
            // parts with empty first and last parts. parts[1] is the protocol token, parts[2] the
            // address and parts[3] the port.
            string[] parts = value.Split('|');
            if (parts.Length != 5 || !mygms.zgdho(parts[1]))
            {
                return false;
            }
            if (!IPAddress.TryParse(parts[2], out address))
            {
                return false;
            }
            // The protocol token must match the parsed address family, and any family other than
            // IPv4 or IPv6 is rejected.
            switch (address.AddressFamily)
            {
                case AddressFamily.InterNetwork:
                    if (parts[1] != bt.cj(7645)) return false;
                    break;
                case AddressFamily.InterNetworkV6:
                    if (parts[1] != bt.cj(7647)) return false;
                    break;
                default:
                    return false;
            }
            if (!int.TryParse(parts[3], out port))
            {
                return false;
            }
            if (port < 1 || port > 65535)
            {
                return false;
            }
            return true;
        }
        public static bool TryParseAddress(string value, out IPAddress address, out int port)
        {
            address = IPAddress.Any;
            port = 0;
            string[] parts = value.Split(',');
            // Expects six numbers: four address bytes, then the port's high and low bytes.
            if (parts.Length != 6 || parts.Any(part => !mygms.zgdho(part)))
            {
                return false;
            }
            for (int index = 4; index < 6; index++)
            {
                if (!mygms.hfdvs(parts[index], out int number) || number > 255)
                {
                    return false;
                }
                // The port is the high byte times 256 plus the low byte, so 4 and 1 give 1025.
                port <<= 8;
                port |= number;
            }
            long rawAddress = 0;
            // Walking from parts[3] down to parts[0] leaves parts[0] in the lowest byte, which
            // IPAddress(long) treats as the first octet. So 127,0,0,1 becomes 127.0.0.1.
            for (int index = 3; index >= 0; index--)
            {
                if (!mygms.hfdvs(parts[index], out int number) || number > 255)
                {
                    return false;
                }
                rawAddress <<= 8;
                rawAddress |= number;
            }
            address = new IPAddress(rawAddress);
            return true;
        }

        private static readonly char[] WildcardChars = new char[] { '*', '?' };
    }
}
