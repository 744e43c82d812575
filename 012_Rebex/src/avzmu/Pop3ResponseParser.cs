/*
 * Parses a server reply made of a message number and a second field, either a byte size or an
 * identifier string, and throws a Pop3Exception marked as a protocol violation when the reply does
 * not match. The patterns are not anchored, so the first match anywhere in the reply is used.
 */
namespace avzmu
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    internal sealed class Pop3ResponseParser
    {
        private static Regex numberSizeRegex;
        private static Regex numberIdRegex;

        static Pop3ResponseParser() {
            // Digit limits keep conversions in range: 9 digits always fit an int and 18 digits
            // always fit a long, so "3 1200" yields num 3 and size 1200.
            numberSizeRegex = new Regex("([0-9]{1,9})\\s{1,8}([0-9]{1,18})");
            // (\S*) can match nothing, so "3 " gives an empty identifier rather than an error.
            numberIdRegex = new Regex(@"([0-9]{1,9})\s{1,8}(\S*)");
        }

        private Pop3ResponseParser() {
        }

        public static void ParseNumberAndSize(string response, out int num, out long size) {
            Match match = numberSizeRegex.Match(response);
            if (!match.Success) {
                throw new Rebex.Net.Pop3Exception("Unable to parse server response.", Rebex.Net.Pop3ExceptionStatus.ServerProtocolViolation);
            }
            num = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            size = Convert.ToInt64(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        public static void ParseNumberAndUniqueId(string response, out int num, out string pSize) {
            Match match = numberIdRegex.Match(response);
            if (!match.Success) {
                throw new Rebex.Net.Pop3Exception("Unable to parse server response.", Rebex.Net.Pop3ExceptionStatus.ServerProtocolViolation);
            }
            num = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            pSize = match.Groups[2].Value;
        }
    }
}
