/*
 * Parses one line of a POP3 LIST or UIDL response into a sequence number plus a size or unique ID.
 * It uses two shared static regular expressions, matched wherever they first fit in the line.
 * Digits are converted with the invariant culture. A line that does not match throws a
 * Pop3Exception marked as a server protocol violation.
 */
namespace Rebex.Net
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    // Various class extensions.
    #region EXTENSIONS

    // Extensions for Pop3.
    internal sealed class Pop3Ex
    {
        // No instantiation.
        private Pop3Ex()
        {
        }

        // Regex declarations.
        private static Regex ListResponseRegex = new Regex("([0-9]{1,9})\\s{1,8}([0-9]{1,18})");
        /// <summary>
        /// The ID group may match zero characters, so "1 " yields an empty unique ID.
        /// </summary>
        private static Regex UidlResponseRegex = new Regex("([0-9]{1,9})\\s{1,8}(\\S*)");

        // Parses size information returned by the LIST command.
        public static void ParseListResponse(string response, out int sequenceNumber, out long size)
        {
            Match match = Pop3Ex.ListResponseRegex.Match(response);
            if (!match.Success)
            {
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);
            }
            // At most nine digits stay below Int32.MaxValue and eighteen below Int64.MaxValue, so
            // neither conversion overflows; "3 1200" gives 3 and 1200.
            sequenceNumber = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            size = Convert.ToInt64(match.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        // Parses signature information returned by the UIDL command.
        public static void ParseUidlResponse(string response, out int sequenceNumber, out string uniqueId)
        {
            Match match = Pop3Ex.UidlResponseRegex.Match(response);
            if (!match.Success)
            {
                throw new Pop3Exception("Unable to parse server response.", Pop3ExceptionStatus.ServerProtocolViolation);
            }
            sequenceNumber = Convert.ToInt32(match.Groups[1].Value, CultureInfo.InvariantCulture);
            uniqueId = match.Groups[2].Value;
        }
    }
    #endregion
}
