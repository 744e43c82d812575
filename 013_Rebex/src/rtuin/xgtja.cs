/*
 * Converts between .NET values and IMAP protocol text: mailbox names in modified UTF-7, quoted
 * strings and atoms, date-time strings, flag lists and sequence sets, plus number parsing that
 * falls back to a default instead of throwing. Every helper is static and shares only the
 * read-only month table and the non-atom character set. ParseSequenceSet relies on ParseUInt32
 * returning 0 for any unparsable text to reject bad numbers. Both FormatFlags overloads build on
 * AppendFlags, which leaves a trailing space that they trim. The file also declares a
 * product-information factory and several enums and constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Rebex.Mime.Headers;
using Rebex.Net;

namespace rtuin
{
    /// <summary>
    /// Static Class with Misc Helper Methods
    /// </summary>
    internal sealed class ImapHelper {
        /// <summary>
        /// The private constructor blocks instantiation, so the class serves only as a container
        /// for static members.
        /// </summary>
        private ImapHelper() {
        }

        /// <summary>
        /// The months come from this fixed table, indexed by Month - 1, so the month names in the
        /// output never depend on the current culture.
        /// </summary>
        private static readonly string[] MonthNames = {
            "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
                                                 };

        /// <summary>
        /// The string containing all the characters which are not atom-chars - used for escaping.
        /// </summary>
        private const string NonAtomChars = "(){%*\"\\]";

        /// <summary>
        /// Decodes the real string from the IMAP-modified-UTF-7 model.
        /// Returns the string unchanged if it is incorrectly encoded.
        /// </summary>
        /// <param name="value">the source string</param>
        /// <returns>the decoded string</returns>
        public static string DecodeModifiedUtf7(string value) {
            // Printable characters are copied as they are. Each '&' starts a shifted run that ends
            // at the next '-'.
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < value.Length; i++) {
                if (value[i] != '&') {
                    result.Append(value[i]);
                } else {
                    // IndexOf returns -1 when no '-' follows, and end can never equal i because
                    // value[i] is '&'. The check therefore catches only an unterminated run, and
                    // in that case the whole input is returned undecoded.
                    int end = value.IndexOf('-', i);
                    if (end <= i) {
                        return value;
                    }
                    // The two-character sequence "&-" stands for a literal '&'.
                    if (end == i + 1) {
                        result.Append('&');
                    } else {
                        // Modified UTF-7 uses ',' where base64 uses '/', so it is swapped back
                        // before decoding.
                        string encoded = value.Substring(i + 1, end - i - 1).Replace(',', '/');
                        // Padding restores the '=' characters the encoder trimmed. (n - 1 | 3) + 1
                        // rounds a non-zero length up to a multiple of four. For "AOk", n is 3, (2
                        // | 3) + 1 = 4, so it becomes "AOk=". That decodes to bytes 00 E9, read as
                        // big-endian UTF-16 'é'.
                        encoded = encoded.PadRight((encoded.Length - 1 | 3) + 1, '=');
                        try {
                            byte[] bytes = Convert.FromBase64String(encoded);
                            result.Append(Encoding.BigEndianUnicode.GetString(bytes, 0, bytes.Length));
                        } catch {
                            return value;
                        }
                    }
                    // Setting i to end makes the loop's increment resume just after the closing
                    // '-'.
                    i = end;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Encodes the string to the IMAP-modified-UTF-7.
        /// </summary>
        /// <param name="value">the source string</param>
        /// <returns>the encoded string</returns>
        public static string EncodeModifiedUtf7(string value) {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < value.Length; i++) {
                // Only printable ASCII from space to '~' is copied directly. A '&' is followed by
                // '-' so the decoder reads it back as a literal.
                if (value[i] >= ' ' && value[i] < 127) {
                    result.Append(value[i]);
                    if (value[i] == '&') {
                        result.Append('-');
                    }
                } else {
                    // The loop gathers the whole run of characters that need encoding, up to the
                    // next printable ASCII character, so the run is encoded as one block.
                    int end = i + 1;
                    for (; end < value.Length; end++) {
                        if (value[end] >= ' ' && value[end] < 127) {
                            break;
                        }
                    }
                    byte[] bytes = Encoding.BigEndianUnicode.GetBytes(value.Substring(i, end - i));
                    string encoded = Convert.ToBase64String(bytes, 0, bytes.Length);
                    // end - 1 accounts for the loop's own increment, so processing resumes at the
                    // printable character that stopped the run.
                    i = end - 1;
                    result.Append('&');
                    // Trailing '=' padding is dropped and '/' becomes ','. For example, "é" gives
                    // bytes 00 E9, base64 "AOk=", and output "&AOk-".
                    encoded = encoded.TrimEnd('=').Replace('/', ',');
                    result.Append(encoded);
                    result.Append('-');
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Encodes the quoted string (a quoted-string rule) from the source parameters.
        /// </summary>
        /// <param name="value">the source string</param>
        /// <returns>the encoded string (with leading and trailing quotes)</returns>
        public static string QuoteString(string value) {
            StringBuilder result = new StringBuilder();
            result.Append('"');
            for (int i = 0; i < value.Length; i++) {
                char ch = value[i];
                // Only backslash and double quote are escaped, so a"b becomes "a\"b". All other
                // characters, including line breaks, pass through unchanged.
                if (ch == '\\' || ch == '"') {
                    result.Append('\\');
                }
                result.Append(ch);
            }
            result.Append('"');
            return result.ToString();
        }

        /// <summary>
        /// Converts the datetime variable (with the zone information) to the IMAP date-time string.
        /// </summary>
        /// <param name="time">the source time variable</param>
        /// <returns></returns>
        public static string FormatDateTime(MailDateTime time) {
            TimeSpan zone = time.TimeZone;
            // The wall-clock time is the universal time shifted by the zone offset.
            DateTime local = time.UniversalTime + zone;
            char sign = '+';
            // The sign comes from the whole offset, and the magnitude from the absolute hour and
            // minute parts. An offset of -5:30 has Hours -5 and Minutes -30, which yields "-0530".
            if (zone.Ticks < 0L) {
                sign = '-';
            }
            int hours = Math.Abs(zone.Hours);
            int minutes = Math.Abs(zone.Minutes);
            string month = MonthNames[local.Month - 1];
            // The pattern gives day-Mon-year hours:minutes:seconds followed by a signed four-digit
            // offset. Argument 0 (the local time) is formatted twice, for the day and for the
            // rest.
            string format = "{0:dd}-{1}-{0:yyyy HH:mm:ss} {2}{3:00}{4:00}";
            object[] args = new object[] { local, month, sign, hours, minutes };
            return hhbsn.uxrcm(format, args);
        }

        /// <summary>
        /// Formats the text that stands for the given number of omitted bytes.
        /// </summary>
        /// <param name="count">the number of bytes</param>
        /// <returns></returns>
        internal static string FormatOmittedBytes(int count) {
            return hhbsn.ojryw("...{0} bytes...", (object)count);
        }

        /// <summary>
        /// Invariant-Culture conversion from string to integer. The exceptions translated to the <b>defaultValue</b> param
        /// </summary>
        /// <param name="value">the source string</param>
        /// <param name="defaultValue">the default</param>
        /// <returns></returns>
        internal static int ParseInt32(string value, int defaultValue) {
            try {
                // The default integer style is used here, so surrounding white space and a leading
                // sign are accepted, unlike in the two parsers below.
                return Int32.Parse(value, CultureInfo.InvariantCulture);
            } catch (FormatException) {
            } catch (OverflowException) {
            }
            return defaultValue;
        }

        /// <summary>
        /// Invariant-Culture conversion from string to unsigned integer. The exceptions translated to the <b>defaultValue</b> param
        /// </summary>
        /// <param name="value">the source string</param>
        /// <param name="defaultValue">the default</param>
        /// <returns></returns>
        internal static uint ParseUInt32(string value, uint defaultValue) {
            try {
                // NumberStyles.None accepts digits only, so "+5", " 5" and "-1" all produce
                // defaultValue.
                return UInt32.Parse(value, NumberStyles.None, CultureInfo.InvariantCulture);
            } catch (FormatException) {
            } catch (OverflowException) {
            }
            return defaultValue;
        }

        /// <summary>
        /// Invariant-Culture conversion from string to long integer. The exceptions translated to the <b>defaultValue</b> param
        /// </summary>
        /// <param name="value">the source string</param>
        /// <param name="defaultValue">the default</param>
        /// <returns></returns>
        internal static long ParseInt64(string value, long defaultValue) {
            try {
                // This parse also uses digits only, so a signed or padded value gives defaultValue
                // rather than a negative number.
                return Int64.Parse(value, NumberStyles.None, CultureInfo.InvariantCulture);
            } catch (FormatException) {
            } catch (OverflowException) {
            }
            return defaultValue;
        }

        /// <summary>
        /// Takes the source string and if it violates the atom-rule or is empty, returns it encapsulated
        /// in quotes. Returns null if it contains control or non-ASCII characters.
        /// </summary>
        /// <param name="value">the source</param>
        /// <returns></returns>
        public static string EncodeAtomOrQuoted(string value) {
            bool needsQuoting = false;
            for (int i = 0; i < value.Length; i++) {
                // A space or any character in NonAtomChars means the value cannot be sent as a
                // bare atom.
                if (value[i] == ' ' || NonAtomChars.IndexOf(value[i]) >= 0) {
                    needsQuoting = true;
                }
                // A control or non-ASCII character anywhere gives null, even if quoting was
                // already required. Callers must handle the null result.
                if (value[i] < ' ' || value[i] >= 127) {
                    return null;
                }
            }
            // An empty value cannot be an atom, so it becomes "". For example, "a b" becomes "a b"
            // in quotes, while "abc" is returned as it is.
            if (needsQuoting || value.Length == 0) {
                value = QuoteString(value);
            }
            return value;
        }

        /// <summary>
        /// Checks the keywords for violation of the 'valid-keyword' rule.
        /// Throws an exception if violated.
        /// </summary>
        /// <param name="keywords">the array of keywords</param>
        public static void CheckKeywords(string[] keywords) {
            // A null array is accepted and nothing is checked. An empty keyword string also
            // passes, because its inner loop never runs.
            if (keywords == null) {
                return;
            }
            foreach (string keyword in keywords) {
                for (int i = 0; i < keyword.Length; i++) {
                    // Space, control and non-ASCII characters are rejected anywhere in a keyword.
                    // A backslash is rejected only as the first character, which keeps keywords
                    // apart from system flags.
                    if (keyword[i] <= ' ' || keyword[i] >= 127 || keyword[i] == '\\' && i == 0) {
                        throw new ArgumentException(hhbsn.ojryw("Invalid keyword '{0}'", (object)keyword), "keywords");
                    }
                }
            }
        }

        /// <summary>
        /// Takes the string array of keywords from the <paramref name="flags"/> and returns it,
        /// if there are some keywords, null otherwise.
        /// </summary>
        /// <param name="flags">the source</param>
        /// <returns></returns>
        internal static string[] GetKeywords(eovpt flags) {
            ArrayList list = null;
            for (int i = 0; i < flags.rcpar; i++) {
                string flag = flags.jrzum(i);
                // Entries starting with a backslash are system flags and are skipped. All other
                // non-null entries are kept in order, including duplicates.
                if (flag != null && !flag.StartsWith("\\")) {
                    if (list == null) {
                        list = new ArrayList();
                    }
                    list.Add(flag);
                }
            }
            // When no keyword is found, the result is null and never an empty array.
            if (list == null) {
                return null;
            }
            return (string[])list.ToArray(typeof(String));
        }

        /// <summary>
        /// Counts the known flags from the <paramref name="flags"/> and returns sum of the flags.
        /// </summary>
        /// <param name="flags">the source array of flags</param>
        /// <returns></returns>
        internal static ImapMessageFlags GetFlags(eovpt flags) {
            ImapMessageFlags result = 0;
            for (int i = 0; i < flags.rcpar; i++) {
                string flag = flags.jrzum(i);
                if (flag == null) {
                    continue;
                }
                // Matching is case-insensitive through invariant upper-casing, so "\seen" counts
                // as \Seen. Unrecognized flags and keywords are ignored, and repeated flags have
                // no extra effect.
                switch (flag.ToUpper(CultureInfo.InvariantCulture)) {
                    case "\\ANSWERED":
                        result |= ImapMessageFlags.Answered;
                        break;
                    case "\\FLAGGED":
                        result |= ImapMessageFlags.Flagged;
                        break;
                    case "\\DELETED":
                        result |= ImapMessageFlags.Deleted;
                        break;
                    case "\\SEEN":
                        result |= ImapMessageFlags.Seen;
                        break;
                    case "\\DRAFT":
                        result |= ImapMessageFlags.Draft;
                        break;
                    case "\\RECENT":
                        result |= ImapMessageFlags.Recent;
                        break;
                    // The "\*" entry is mapped to the Keywords bit rather than to any single flag.
                    case "\\*":
                        result |= ImapMessageFlags.Keywords;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Append the flags to the StringBuilder, using the space character on the end.
        /// </summary>
        /// <param name="builder">string of flags</param>
        /// <param name="flags">sum of flags</param>
        private static void AppendFlags(StringBuilder builder, ImapMessageFlags flags) {
            // Only five flags are ever written, in a fixed order, each with a trailing space.
            // Recent and Keywords are never emitted.
            if ((flags & ImapMessageFlags.Answered) != 0) {
                builder.Append("\\Answered ");
            }
            if ((flags & ImapMessageFlags.Deleted) != 0) {
                builder.Append("\\Deleted ");
            }
            if ((flags & ImapMessageFlags.Draft) != 0) {
                builder.Append("\\Draft ");
            }
            if ((flags & ImapMessageFlags.Flagged) != 0) {
                builder.Append("\\Flagged ");
            }
            if ((flags & ImapMessageFlags.Seen) != 0) {
                builder.Append("\\Seen ");
            }
        }

        /// <summary>
        /// Formats the sum of flags from <paramref name="flags"/> to the STRING-FLAGS format.
        /// </summary>
        /// <param name="flags">sum of flags</param>
        /// <returns></returns>
        internal static StringBuilder FormatFlags(ImapMessageFlags flags) {
            StringBuilder result = new StringBuilder("(");
            AppendFlags(result, flags);
            // A length above 1 means something followed the "(", so the trailing space is removed.
            // Seen with Deleted gives "(\Deleted \Seen)", and no flags give "()".
            if (result.Length > 1) {
                result.Length -= 1;
            }
            result.Append(')');
            return result;
        }

        /// <summary>
        /// Formats the sum of <paramref name="flags"/> and keywords list <paramref name="keywords"/>
        /// to the STRING-FLAGS format.
        /// </summary>
        /// <param name="flags">sum of flags</param>
        /// <param name="keywords">list of keywords</param>
        /// <returns></returns>
        internal static StringBuilder FormatFlags(ImapMessageFlags flags, string[] keywords) {
            StringBuilder result = new StringBuilder("(");
            AppendFlags(result, flags);
            // Keywords are neither validated nor escaped here. Each is passed with a "{0} "
            // pattern to hpxxu.jjiqe after the flags.
            if (keywords != null) {
                for (int i = 0; i < keywords.Length; i++) {
                    hpxxu.jjiqe(result, "{0} ", (object)keywords[i]);
                }
            }
            // This is the same trailing-space trim as in the single-argument overload.
            if (result.Length > 1) {
                result.Length -= 1;
            }
            result.Append(')');
            return result;
        }

        /// <summary>
        /// Converts the string of 'sequence-set' or 'number' to the array of ints.
        /// Throws an exception if something is wrong.
        /// </summary>
        /// <param name="value">the source</param>
        /// <returns></returns>
        internal static uint[] ParseSequenceSet(string value) {
            if (value == null || value.Length == 0) {
                throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
            }
            List<uint> result = new List<uint>();
            // Each comma-separated part is either n or n:m. An empty part, as in "1,,2" or a
            // trailing comma, is rejected.
            string[] parts = value.Split(',');
            foreach (string part in parts) {
                if (part.Length == 0) {
                    throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                }
                string[] range = part.Split(':');
                // Split always returns at least one element, so in practice this rejects only
                // parts with two or more colons, such as "1:2:3".
                if (range.Length < 1 || range.Length > 2) {
                    throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                }
                // ParseUInt32 returns 0 for non-digits, for "*" and for overflow. Since valid
                // numbers start at 1, any 0 means a parse failure.
                uint first = ParseUInt32(range[0], 0u);
                if (first <= 0u) {
                    throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                }
                uint last;
                if (range.Length == 2) {
                    last = ParseUInt32(range[1], 0u);
                    if (last <= 0u) {
                        throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                    }
                } else {
                    last = first;
                }
                // Reversed ranges such as "5:3" are rejected rather than swapped.
                if (first > last) {
                    throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                }
                // The arithmetic is done in long, which caps the total count at Int32.MaxValue
                // before any expansion, so "1:4294967295" fails without allocating.
                if ((long)result.Count + (last - first) + 1L > Int32.MaxValue) {
                    throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                }
                // The loop exits on equality rather than with number <= last, so the counter never
                // wraps when last is UInt32.MaxValue. "2:4,7" gives 2, 3, 4, 7, and duplicates and
                // input order are kept.
                for (uint number = first; ; number++) {
                    result.Add(number);
                    if (number == last) {
                        break;
                    }
                }
            }
            return result.ToArray();
        }
    }

    /// <summary>
    /// Static definition of the product information.
    /// </summary>
    internal static class ProductInfo {
        /// <summary>
        /// Every call returns a new instance built from the same constant arguments.
        /// </summary>
        public static cqaxs GetInfo() {
            return new cqaxs((rhchs)32, "Imap", 8432, "R6.11", ".NET 4.0-4.8", (eldse)0);
        }
    }

    /// <summary>
    /// The explicit values fix each member's underlying number, so reordering the members does not
    /// change them.
    /// </summary>
    internal enum FolderState {
        NotOpened = 0,

        Opened = 1,

        FolderSelected = 2
    }

    internal enum ExtensionMode {
        NotSupported = 0,

        Invoke = 1,

        Retrieve = 2,

        Search = 3
    }

    /// <summary>
    /// private constants.
    /// </summary>
    internal static class ListFieldsConstants {
        /// <summary>
        /// These are integer literals cast to ImapListFields, so they compare against that enum's
        /// bits directly.
        /// </summary>
        public const ImapListFields AllMailboxInfo = (ImapListFields)268435455;

        public const ImapListFields ChildInfo = (ImapListFields)268435456;

        public const ImapListFields Subscribed = (ImapListFields)536870912;

        public const ImapListFields ExtendedChildInfo = (ImapListFields)1342177280;
    }

    /// <summary>
    /// As with the enums above, the explicit numbers keep each kind's underlying value stable if
    /// the members are reordered.
    /// </summary>
    internal enum ResponseKind {
        Status = 0,

        Acl = 1,

        Capability = 2,

        List = 3,

        Namespace = 4,

        ESearch = 5,

        Envelope = 6
    }
}
