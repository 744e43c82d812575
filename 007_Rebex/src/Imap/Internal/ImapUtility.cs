/*
 * Converts values between .NET forms and IMAP wire syntax. It covers folder names in modified
 * UTF-7, quoted strings and astrings, IMAP date-time text, and message flag lists in both
 * directions. The numeric parsers turn bad text into a caller-supplied default instead of
 * throwing. ExtractKeywords and ParseMessageFlags read entries of a parsed ResponseNodeList, and
 * FormatFlags and FormatFlagsWithKeywords build the parenthesized lists sent back. The class holds
 * no state; every member is static and the private constructor blocks instances.
 */
namespace Imap.Internal
{
    using System;
    using System.Globalization;
    using System.Text;
    using System.Collections;
    using Rebex.Mime.Headers;

    //-------------------------------------------------------------------------
    /// <summary>
    /// Used for C# and VB.NET parameters conversions.
    /// </summary>
    internal sealed class ImapUtility
    {
        private ImapUtility() {}

        //---------------------------------------------------------------------
        /// <summary>
        /// Decodes a folder name from modified UTF-7.
        /// </summary>
        public static string DecodeFolderName(string str)
        {
            var sb = new StringBuilder();

            // Plain characters are copied; each '&' opens a sequence that runs to the next '-'.
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] != '&')
                {
                    sb.Append(str[i]);
                    continue;
                }

                // Because str[i] is '&', end can never equal i, so this only catches a missing '-'
                // (IndexOf returns -1); the whole input then comes back undecoded.
                int end = str.IndexOf('-', i);
                if (end <= i)
                {
                    // incorrect format - unterminated sequence
                    return str;
                }

                // "&-" is the escape for a literal ampersand.
                if (end == i + 1)
                {
                    // encoded '&'
                    sb.Append('&');
                }
                else
                {
                    // Modified UTF-7 writes ',' where standard base64 has '/', so it is swapped
                    // back before decoding.
                    var base64 = str.Substring(i + 1, end - i - 1).Replace(',', '/');

                    // paddning
                    base64 = base64.PadRight(((base64.Length - 1) | 0x3) + 1, '=');

                    // decode
                    try
                    {
                        // The bytes are big-endian UTF-16; any base64 failure returns the original
                        // string rather than a partial result.
                        var decoded = System.Convert.FromBase64String(base64);
                        sb.Append(System.Text.Encoding.BigEndianUnicode.GetString(decoded, 0, decoded.Length));
                    }
                    catch
                    {
                        // incorrect format - error decoding
                        return str;
                    }
                }

                // Jumps to the closing '-'; the loop increment resumes just after it.
                i = end;
            }

            return sb.ToString();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Encodes a folder name to modified UTF-7.
        /// </summary>
        public static string EncodeFolderName(string str)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < str.Length; i++)
            {
                // Printable ASCII (0x20 to 0x7E) is copied as is, except that '&' is written as
                // "&-" so DecodeFolderName reads it back as a literal.
                if ((str[i] >= ' ') && (str[i] < 0x7f))
                {
                    sb.Append(str[i]);
                    if (str[i] == '&')
                    {
                        sb.Append('-');
                    }
                    continue;
                }

                // Any other character starts a run that extends up to the next printable ASCII
                // character, so the whole run becomes one base64 block.
                int end = i + 1;
                for (; end < str.Length; end++)
                {
                    if ((str[end] >= ' ') && (str[end] < 0x7f))
                    {
                        break;
                    }
                }

                // For example "é" (U+00E9) gives bytes 00 E9, base64 "AOk=", and finally "&AOk-".
                var unicode = System.Text.Encoding.BigEndianUnicode.GetBytes(str.Substring(i, end - i));
                var base64 = System.Convert.ToBase64String(unicode, 0, unicode.Length);

                // Set to end-1 so the loop's i++ lands on the first printable character after the
                // run.
                i = (end - 1);

                sb.Append('&');
                
                // Padding is dropped and '/' becomes ','; DecodeFolderName restores both.
                base64 = base64.TrimEnd('=').Replace('/', ',');

                sb.Append(base64);
                sb.Append('-');
            }

            return sb.ToString();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Converts a string to quoted string (replaces '\' with '\\' and '"' with '\"').
        /// </summary>
        public static string QuoteString(string str)
        {
            // Only backslash and double quote are escaped; every other character, including CR and
            // LF, passes through. For example a"b becomes "a\"b".
            var sb = new StringBuilder();

            sb.Append('\"');
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if ((c == '\\') || (c == '\"'))
                {
                    sb.Append('\\');
                }
                sb.Append(c);
            }
            sb.Append('\"');

            return sb.ToString();
        }

        //---------------------------------------------------------------------
        // strings
        //---------------------------------------------------------------------
        /// <summary>
        /// Converts MailDateTime to IMAP date string (with time).
        /// </summary>
        public static string FormatMailDate(MailDateTime mdt)
        {
            var ts = mdt.TimeZone;
            // Shifts UTC by the message's own offset so the printed time matches the +hhmm suffix.
            var dt = mdt.UniversalTime + ts;

            // The sign comes from Ticks because an offset such as -00:30 has Hours == 0 and would
            // otherwise print '+'.
            char sign = (ts.Ticks >= 0) ? '+' : '-';
            int h = Math.Abs(ts.Hours);
            int m = Math.Abs(ts.Minutes);

            string month = Months[dt.Month - 1];

            CultureInfo culture = CultureInfo.InvariantCulture;
            // Produces "dd-Mon-yyyy HH:mm:ss +hhmm" with invariant digits; an offset of -05:00
            // yields the suffix "-0500".
            string format = @"{0:dd}-{1}-{0:yyyy HH:mm:ss} {2}{3:00}{4:00}";

            return string.Format(culture, format, dt, month, sign, h, m);
        }

        //---------------------------------------------------------------------
        // converts the stream size
        internal static string FormatSkippedBytes(int streamSize)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            string format = @"...{0} bytes...";

            // For example 1024 gives "...1024 bytes...".
            return string.Format(culture, format, streamSize);
        }

        //---------------------------------------------------------------------
        // private helpers

        internal static int ParseIntOrDefault(string str, int defValue)
        {
            try
            {
                // The default integer style accepts surrounding whitespace and a leading sign; a
                // bad format or an overflow yields defValue, while other exceptions such as one
                // for null input are not caught.
                return int.Parse(str, NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException)
            {
                return defValue;
            }
            catch (OverflowException)
            {
                return defValue;
            }
        }

        internal static uint ParseUInt32OrDefault(string str, uint defValue)
        {
            try
            {
                // NumberStyles.None allows digits only, so "-1", "+5" or " 5" all return defValue,
                // as do values above uint.MaxValue.
                return uint.Parse(str, NumberStyles.None, NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException)
            {
                return defValue;
            }
            catch (OverflowException)
            {
                return defValue;
            }
        }

        internal static long ParseInt64OrDefault(string str, long defValue)
        {
            try
            {
                // Same digit-only rule as ParseUInt32OrDefault, with long range.
                return long.Parse(str, NumberStyles.None, NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException)
            {
                return defValue;
            }
            catch (OverflowException)
            {
                return defValue;
            }
        }

        //---------------------------------------------------------------------
        // maps value to IMAP 'string' data type
        public static string ToAstring(string value)
        {
            bool quote = false;

            for (int i = 0; i < value.Length; i++)
            {
                // Any space or atom-special character forces quoting, but the scan continues so
                // that a later invalid character still yields null.
                if ((value[i] == ' ') || (AtomSpecials.IndexOf(value[i]) >= 0))
                {
                    quote = true;
                }

                // Control and non-ASCII characters cannot be sent as either an atom or a quoted
                // string here, so the result is null and the caller must handle that.
                if ((value[i] < ' ') || (value[i] >= 0x7f))
                {
                    return null;
                }
            }

            // An empty value cannot be an atom, so it becomes "". For example "My Folder" becomes
            // "\"My Folder\"" while "Inbox" is returned unchanged.
            if (quote || (value.Length == 0))
            {
                value = QuoteString(value);
            }

            return value;
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Validates the specified keywords.
        /// </summary>
        public static void ValidateKeywords(string[] keywords)
        {
            // A null array is accepted as having no keywords.
            if (keywords == null)
            {
                return;
            }

            foreach (var t in keywords)
            {
                for (int i = 0; i < t.Length; i++)
                {
                    // Rejects spaces, control and non-ASCII characters, and a leading backslash
                    // (the backslash prefix marks system flags). A backslash later in the keyword
                    // is allowed, and an empty keyword passes because the inner loop never runs.
                    if ((t[i] <= ' ') || (t[i] >= 0x7f) || ((t[i] == '\\') && (i == 0)))
                    {
                        throw new ArgumentException(string.Format(@"Invalid keyword '{0}'", t), "keywords");
                    }
                }
            }
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Gets the keywords from the specified line.
        /// </summary>
        internal static string[] ExtractKeywords(ResponseNodeList line)
        {
            // The list is created lazily, so the method returns null rather than an empty array
            // when nothing qualifies.
            ArrayList keywords = null;
            for (int i = 0; i < line.Count; i++)
            {
                var keyword = line.GetString(i);
                // GetString gives null for NIL and for nested lists; backslash-prefixed entries
                // are system flags handled by ParseMessageFlags.
                if ((keyword == null) || keyword.StartsWith(@"\"))
                {
                    continue;
                }
                if (keywords == null)
                {
                    keywords = new ArrayList();
                }
                keywords.Add(keyword);
            }

            if (keywords == null)
            {
                return null;
            }

            return (string[])keywords.ToArray(typeof(string));
        }

        //-------------------------------------------------------------------------
        /// <summary>
        /// Converts the specified list of strings to ImapMessageFlags enumeration.
        /// </summary>
        internal static Rebex.Net.ImapMessageFlags ParseMessageFlags(ResponseNodeList list)
        {
            var flags = Rebex.Net.ImapMessageFlags.None;

            for (int i = 0; i < list.Count; i++)
            {
                var s1 = list.GetString(i);
                if (s1 == null)
                {
                    continue;
                }

                // Matching is case-insensitive through invariant uppercasing; unrecognized flags
                // are silently ignored.
                switch (s1.ToUpper(CultureInfo.InvariantCulture))
                {
                    case @"\ANSWERED":
                        flags |= Rebex.Net.ImapMessageFlags.Answered;
                        break;
                    case @"\FLAGGED":
                        flags |= Rebex.Net.ImapMessageFlags.Flagged;
                        break;
                    case @"\DELETED":
                        flags |= Rebex.Net.ImapMessageFlags.Deleted;
                        break;
                    case @"\SEEN":
                        flags |= Rebex.Net.ImapMessageFlags.Seen;
                        break;
                    case @"\DRAFT":
                        flags |= Rebex.Net.ImapMessageFlags.Draft;
                        break;
                    case @"\RECENT":
                        flags |= Rebex.Net.ImapMessageFlags.Recent;
                        break;
                    // The "\*" entry sets the Keywords bit.
                    case @"\*":
                        flags |= Rebex.Net.ImapMessageFlags.Keywords;
                        break;
                }
            }

            return flags;
        }

        //-------------------------------------------------------------------------
        private static void AppendFlags(StringBuilder sb, Rebex.Net.ImapMessageFlags flags)
        {
            // Flags are written in a fixed order, each followed by a space; Recent and Keywords
            // are never written.
            if ((flags & Rebex.Net.ImapMessageFlags.Answered) != 0) sb.Append(@"\Answered ");
            if ((flags & Rebex.Net.ImapMessageFlags.Deleted) != 0) sb.Append(@"\Deleted ");
            if ((flags & Rebex.Net.ImapMessageFlags.Draft) != 0) sb.Append(@"\Draft ");
            if ((flags & Rebex.Net.ImapMessageFlags.Flagged) != 0) sb.Append(@"\Flagged ");
            if ((flags & Rebex.Net.ImapMessageFlags.Seen) != 0) sb.Append(@"\Seen ");
        }

        /// <summary>
        /// Converts the specified ImapMessageFlags to a string.
        /// </summary>
        internal static StringBuilder FormatFlags(Rebex.Net.ImapMessageFlags flags)
        {
            var sb = new StringBuilder(@"(");

            AppendFlags(sb, flags);

            // Strips the trailing space when something was added, so None gives "()" and
            // Seen|Deleted gives "(\Deleted \Seen)".
            if (sb.Length > 1)
            {
                sb.Length -= 1;
            }
            sb.Append(')');

            return sb;
        }

        /// <summary>
        /// Converts the specified ImapMessageFlags and keywords to a string.
        /// </summary>
        internal static StringBuilder FormatFlagsWithKeywords(Rebex.Net.ImapMessageFlags flags, string[] keywords)
        {
            var sb = new StringBuilder(@"(");

            AppendFlags(sb, flags);

            if (keywords != null)
            {
                for (int i = 0; i < keywords.Length; i++)
                {
                    // Keywords are appended verbatim after the flags, without quoting or checks.
                    sb.AppendFormat(CultureInfo.InvariantCulture, @"{0} ", keywords[i]);
                }
            }

            if (sb.Length > 1)
            {
                sb.Length -= 1;
            }
            sb.Append(')');

            return sb;
        }

        //-------------------------------------------------------------------------
        private const string AtomSpecials = @"(){%*""\]";
        /// <summary>
        /// Indexed by Month - 1, so the English abbreviations are used regardless of the current
        /// culture.
        /// </summary>
        private static readonly string[] Months =
        {
            "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
        };
    }
}
