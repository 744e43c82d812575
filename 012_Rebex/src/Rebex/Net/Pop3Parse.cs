/*
 * Parses POP3 response lines made of a number followed by a second value, either a long
 * (ParseIntLong) or a non-space token (ParseIntUid). A line without that pattern raises a
 * Pop3Exception with ServerProtocolViolation.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Rebex.Net
{
    internal sealed class Pop3Parse
    {
        private Pop3Parse()
        {
        }

        /// <summary>
        /// The patterns are unanchored, so the first match anywhere in the line counts; "+OK 3
        /// 1200" yields 3 and 1200. The digit limits of 9 and 18 keep both Convert calls within int
        /// and long.
        /// </summary>
        private static Regex _regexIntLong = new Regex(@"([0-9]{1,9})\s{1,8}([0-9]{1,18})");
        /// <summary>
        /// The token group allows zero characters, so the uid can be an empty string.
        /// </summary>
        private static Regex _regexIntUid = new Regex(@"([0-9]{1,9})\s{1,8}(\S*)");

        public static void ParseIntLong(string line, out int a, out long b)
        {
            Match m = _regexIntLong.Match(line);

            if (!m.Success)
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);

            a = Convert.ToInt32(m.Groups[1].Value, CultureInfo.InvariantCulture);
            b = Convert.ToInt64(m.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        public static void ParseIntUid(string line, out int n, out string uid)
        {
            Match m = _regexIntUid.Match(line);

            if (!m.Success)
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);

            n = Convert.ToInt32(m.Groups[1].Value, CultureInfo.InvariantCulture);
            uid = m.Groups[2].Value;
        }
    }
}
