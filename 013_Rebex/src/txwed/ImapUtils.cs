/*
 * Static helpers that turn .NET values into IMAP protocol text and back. Mailbox names use the
 * ampersand/base64 scheme over UTF-16 big-endian, and strings and atoms are quoted. Dates, byte
 * counts and flag lists are formatted, numbers are parsed with a fallback default, and sequence
 * sets such as "2:4,9" are expanded into arrays. ParseFlags and GetKeywords read a ueain flag
 * list, while FormatFlags and FormatFlagsAndKeywords build the matching parenthesised list. The
 * only shared state is the read-only MonthNames table.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace txwed
{
    internal sealed class ImapUtils
    {
        /// <summary>
        /// FormatAtom quotes any value containing one of these characters; space is checked
        /// separately there.
        /// </summary>
        private const string SpecialCharacters = "(){%*\"\\]";

        /// <summary>
        /// The class holds only static members, and the private constructor keeps it from being
        /// instantiated.
        /// </summary>
        private ImapUtils()
        {
        }

        /// <summary>
        /// Mailbox name decoding per RFC 2060 5.1.3: ISO-2022-JP derivative with US-ASCII and ISO-10646-1:1993 UCS-2.
        /// This implementation uses US-ASCII and UTF-16.
        /// </summary>
        /// <param name="name">Encoded mailbox name</param>
        public static string DecodeMailboxName(string name)
        {
            // Output is built character by character; whenever a shifted run can't be decoded, the
            // whole input is returned unchanged rather than a partial result.
            StringBuilder builder = new StringBuilder();

            int i = 0;
            while (i < name.Length)
            {
                if (name[i] != '&')
                {
                    builder.Append(name[i]);
                }
                else
                {
                    // IndexOf returns -1 when no '-' follows, so end <= i means an unterminated
                    // shift and the raw name is returned.
                    int end = name.IndexOf('-', i);
                    if (end <= i)
                    {
                        return name;
                    }
                    else if (end == i + 1)
                    {
                        // "&-" is the escape for a literal ampersand.
                        builder.Append('&');
                    }
                    else
                    {
                        // The encoded run uses ',' where standard base64 has '/', so it is swapped
                        // back before decoding.
                        string text = name.Substring(i + 1, end - i - 1).Replace(',', '/');
                        // (len - 1 | 3) + 1 rounds the length up to a multiple of four. For
                        // example, length 6 gives (5|3)+1 = 8, so two '=' are added, while length
                        // 4 stays 4.
                        text = text.PadRight((text.Length - 1 | 3) + 1, '=');
                        try
                        {
                            // Convert.FromBase64String throws FormatException on malformed text,
                            // and the catch below turns that into returning the raw name.
                            byte[] bytes = Convert.FromBase64String(text);
                            builder.Append(Encoding.BigEndianUnicode.GetString(bytes, 0, bytes.Length));
                        }
                        catch
                        {
                            // can not decode
                            return name;
                        }
                    }
                    // i is set to the closing '-', and the i++ below steps past it.
                    i = end;
                }
                i++;
            }
            return builder.ToString();
        }

        /// <summary>
        /// Mailbox name encoding per RFC 2060 5.1.3.
        /// </summary>
        /// <param name="text">Mailbox name text</param>
        public static string EncodeMailboxName(string text)
        {
            // Printable ASCII (0x20 to 0x7E) is copied literally, with '&' written as "&-". Each
            // run of other characters becomes one "&...-" block.
            StringBuilder builder = new StringBuilder();

            int i = 0;
            while (i < text.Length)
            {
                if (text[i] >= ' ' && text[i] < '\u007f')
                {
                    builder.Append(text[i]);
                    if (text[i] == '&')
                    {
                        builder.Append('-');
                    }
                }
                else
                {
                    // The scan extends the run up to the next printable ASCII character so the
                    // whole run is encoded as a single base64 block.
                    int end = i + 1;
                    while (end < text.Length)
                    {
                        if (text[end] >= ' ' && text[end] < '\u007f')
                        {
                            break;
                        }
                        end++;
                    }
                    // For example, "é" (U+00E9) becomes bytes 00 E9, base64 "AOk=", and after
                    // trimming, "&AOk-".
                    byte[] bytes = Encoding.BigEndianUnicode.GetBytes(text.Substring(i, end - i));
                    string encoded = Convert.ToBase64String(bytes, 0, bytes.Length);
                    // i is set to the last character of the run because the i++ at the end of the
                    // loop moves it to the next unprocessed one.
                    i = end - 1;
                    builder.Append('&');
                    encoded = encoded.TrimEnd(new char[]
	                {
		                '='
	                }).Replace('/', ',');
                    builder.Append(encoded);
                    builder.Append('-');
                }
                i++;
            }
            return builder.ToString();
        }

        /// <summary>
        /// Encloses string in double quotes, escaping backslashes and double quotes.
        /// </summary>
        /// <param name="text">String</param>
        public static string QuoteString(string text)
        {
            // Only backslash and double quote are escaped; every other character, including CR and
            // LF, is copied as is. For example, a"b becomes "a\"b".
            StringBuilder builder = new StringBuilder();
            builder.Append('"');
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\\' || c == '"')
                {
                    builder.Append('\\');
                }
                builder.Append(c);
                i++;
            }
            builder.Append('"');
            return builder.ToString();
        }

        /// <summary>
        /// Constructs IMAP compatible timestamp used by the IMAP commands.
        /// </summary>
        /// <param name="date">DateTime</param>
        public static string FormatDateTime(MailDateTime date)
        {
            // Adding the zone offset to UniversalTime gives the wall-clock time in that zone,
            // which is what the timestamp shows next to its offset.
            TimeSpan timeZone = date.TimeZone;
            TimeSpan timeSpan = timeZone;
            DateTime dateTime = date.UniversalTime + timeSpan;
            char sign = '+';
            // The sign comes from the whole offset, and hours and minutes are taken as absolute
            // values. For example, -05:30 is written as "-0530".
            if (timeSpan.Ticks < 0L)
            {
                sign = '-';
            }
            int hours = Math.Abs(timeSpan.Hours);
            int minutes = Math.Abs(timeSpan.Minutes);
            // Month names come from the fixed English table rather than the current culture, so
            // the output doesn't vary with locale.
            string monthName = MonthNames[dateTime.Month - 1];
            return nedve.thobh("{0:dd}-{1}-{0:yyyy HH:mm:ss} {2}{3:00}{4:00}", new object[]
	        {
		        dateTime,
		        monthName,
		        sign,
		        hours,
		        minutes
	        });
        }

        internal static string FormatByteCount(int count)
        {
            return nedve.crxir("...{0} bytes...", count);
        }

        /// <summary>
        /// Returns defaultValue for malformed or out-of-range text. int.Parse with default styles
        /// accepts surrounding whitespace and a leading sign, and a null value still throws
        /// ArgumentNullException.
        /// </summary>
        internal static int ParseInt32(string value, int defaultValue)
        {
            int result;
            try
            {
                result = int.Parse(value, NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException)
            {
                result = defaultValue;
            }
            catch (OverflowException)
            {
                result = defaultValue;
            }
            return result;
        }

        internal static uint ParseUInt32(string value, uint defaultValue)
        {
            uint result;
            try
            {
                // NumberStyles.None accepts digits only, so "+5", " 5" and "*" all give
                // defaultValue, as does "4294967296" through overflow.
                result = uint.Parse(value, NumberStyles.None, NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException)
            {
                result = defaultValue;
            }
            catch (OverflowException)
            {
                result = defaultValue;
            }
            return result;
        }

        internal static long ParseInt64(string value, long defaultValue)
        {
            long result;
            try
            {
                // Digits only, as in ParseUInt32, so a negative result is only possible through
                // defaultValue.
                result = long.Parse(value, NumberStyles.None, NumberFormatInfo.InvariantInfo);
            }
            catch (FormatException)
            {
                result = defaultValue;
            }
            catch (OverflowException)
            {
                result = defaultValue;
            }
            return result;
        }

        /// <summary>
        /// Makes sure that the user-entered value is valid ATOM, USTRING, LIST_WILDCARDS.
        /// </summary>
        /// <param name="value">value</param>
        public static string FormatAtom(string value)
        {
            // Returns null if any character is a control character or is at or above DEL.
            // Otherwise the value is quoted when it is empty or contains a space or a special
            // character. For example, INBOX stays as is, while Sent Items becomes "Sent Items".
            bool needsQuotes = false;
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == ' ' || SpecialCharacters.IndexOf(value[i]) >= 0)
                {
                    needsQuotes = true;
                }
                // This check runs even after needsQuotes is set, so one bad character anywhere
                // makes the result null.
                if (value[i] < ' ' || value[i] >= '\u007f')
                {
                    return null;
                }
            }
            if (needsQuotes || value.Length == 0)
            {
                value = QuoteString(value);
            }
            return value;
        }

        /// <summary>
        /// Validates keywords. Throws exception in case of an error.
        /// </summary>
        public static void ValidateKeywords(string[] keywords)
        {
            // A null array is accepted, and only non-null arrays are checked.
            if (keywords == null)
            {
                return;
            }
            string[] array = keywords;
            int i = 0;
            while (i < array.Length)
            {
                string keyword = array[i];
                int j = 0;
                while (j < keyword.Length)
                {
                    // Space, control characters and DEL or higher are rejected anywhere, and a
                    // backslash only at the start. A keyword with no characters passes because the
                    // inner loop doesn't run.
                    if (keyword[j] <= ' ' || keyword[j] >= '\u007f' || (keyword[j] == '\\' && j == 0))
                    {
                        throw new ArgumentException(nedve.crxir("Invalid keyword '{0}'", keyword), "keywords");
                    }
                    j++;
                }
                i++;
            }
        }

        /// <summary>
        /// Walks indices 0 to kmlmc - 1 via nbuba and keeps non-null entries that don't start with
        /// a backslash. It returns null rather than an empty array when there are none.
        /// </summary>
        internal static string[] GetKeywords(ueain flags)
        {
            List<string> list = null;
            int i = 0;
            while (i < flags.kmlmc)
            {
                string flag = flags.nbuba(i);
                if (flag != null && !flag.StartsWith("\\"))
                {
                    if (list == null)
                    {
                        list = new List<string>();
                    }
                    list.Add(flag);
                }
                i++;
            }
            string[] result;
            if (list != null)
            {
                result = list.ToArray();
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Flags are compared in invariant uppercase, so "\seen" and "\Seen" both set Seen. "\*"
        /// sets Keywords, and unrecognised flags and plain keywords are ignored. Repeated flags are
        /// harmless because bits are OR-ed.
        /// </summary>
        internal static ImapMessageFlags ParseFlags(ueain flags)
        {
            ImapMessageFlags imapMessageFlags = ImapMessageFlags.None;
            int i = 0;
            while (i < flags.kmlmc)
            {
                string flag = flags.nbuba(i);
                if (flag != null)
                {
                    string upperFlag = flag.ToUpper(CultureInfo.InvariantCulture);
                    if (upperFlag != null)
                    {
                        if (!(upperFlag == "\\ANSWERED"))
                        {
                            if (!(upperFlag == "\\FLAGGED"))
                            {
                                if (!(upperFlag == "\\DELETED"))
                                {
                                    if (!(upperFlag == "\\SEEN"))
                                    {
                                        if (!(upperFlag == "\\DRAFT"))
                                        {
                                            if (!(upperFlag == "\\RECENT"))
                                            {
                                                if (upperFlag == "\\*")
                                                {
                                                    imapMessageFlags |= ImapMessageFlags.Keywords;
                                                }
                                            }
                                            else
                                            {
                                                imapMessageFlags |= ImapMessageFlags.Recent;
                                            }
                                        }
                                        else
                                        {
                                            imapMessageFlags |= ImapMessageFlags.Draft;
                                        }
                                    }
                                    else
                                    {
                                        imapMessageFlags |= ImapMessageFlags.Seen;
                                    }
                                }
                                else
                                {
                                    imapMessageFlags |= ImapMessageFlags.Deleted;
                                }
                            }
                            else
                            {
                                imapMessageFlags |= ImapMessageFlags.Flagged;
                            }
                        }
                        else
                        {
                            imapMessageFlags |= ImapMessageFlags.Answered;
                        }
                    }
                }
                i++;
            }
            return imapMessageFlags;
        }

        /// <summary>
        /// Each flag is written with a trailing space in a fixed order, which callers trim. The
        /// Recent and Keywords bits are never written.
        /// </summary>
        private static void AppendFlags(StringBuilder builder, ImapMessageFlags flags)
        {
            if ((flags & ImapMessageFlags.Answered) != ImapMessageFlags.None)
            {
                builder.Append("\\Answered ");
            }
            if ((flags & ImapMessageFlags.Deleted) != ImapMessageFlags.None)
            {
                builder.Append("\\Deleted ");
            }
            if ((flags & ImapMessageFlags.Draft) != ImapMessageFlags.None)
            {
                builder.Append("\\Draft ");
            }
            if ((flags & ImapMessageFlags.Flagged) != ImapMessageFlags.None)
            {
                builder.Append("\\Flagged ");
            }
            if ((flags & ImapMessageFlags.Seen) != ImapMessageFlags.None)
            {
                builder.Append("\\Seen ");
            }
        }

        internal static StringBuilder FormatFlags(ImapMessageFlags flags)
        {
            StringBuilder stringBuilder = new StringBuilder("(");
            ImapUtils.AppendFlags(stringBuilder, flags);
            // The trailing space is removed only if something was appended. For example,
            // Seen|Deleted gives "(\Deleted \Seen)" and None gives "()".
            if (stringBuilder.Length > 1)
            {
                stringBuilder.Length--;
            }
            stringBuilder.Append(')');
            return stringBuilder;
        }

        internal static StringBuilder FormatFlagsAndKeywords(ImapMessageFlags flags, string[] keywords)
        {
            StringBuilder stringBuilder = new StringBuilder("(");
            ImapUtils.AppendFlags(stringBuilder, flags);
            if (keywords != null)
            {
                int i = 0;
                while (i < keywords.Length)
                {
                    // Keywords follow the system flags, each with a trailing space, and are not
                    // validated here; ValidateKeywords is a separate call.
                    fzvdx.yhfxu(stringBuilder, "{0} ", keywords[i]);
                    i++;
                }
            }
            if (stringBuilder.Length > 1)
            {
                stringBuilder.Length--;
            }
            stringBuilder.Append(')');
            return stringBuilder;
        }

        internal static uint[] ParseSequenceSet(string set)
        {
            // The loop runs at most once and acts as a guard: a null or empty set falls through to
            // the throw at the end.
            while (set != null)
            {
                if (set.Length == 0)
                {
                    break;
                }
                List<uint> list = new List<uint>();
                long total = 0L;
                string[] items = set.Split(new char[]
		        {
			        ','
		        });
                int i = 0;
                while (i < items.Length)
                {
                    string item = items[i];
                    // An empty item, as in "1,,2" or a trailing comma, is a parse error.
                    if (item.Length == 0)
                    {
                        throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                    }
                    string[] bounds = item.Split(new char[]
			        {
				        ':'
			        });
                    if (bounds.Length < 1 || bounds.Length > 2)
                    {
                        throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                    }
                    // Zero, non-numeric bounds such as "*", and reversed ranges like "5:3" are all
                    // rejected.
                    uint first = ImapUtils.ParseUInt32(bounds[0], 0u);
                    if (first <= 0u)
                    {
                        throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                    }
                    uint last;
                    if (bounds.Length == 2)
                    {
                        last = ImapUtils.ParseUInt32(bounds[1], 0u);
                        if (last <= 0u)
                        {
                            throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                        }
                    }
                    else
                    {
                        last = first;
                    }
                    if (first > last)
                    {
                        throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                    }
                    // The count is summed in long so a huge range can't overflow. The list is
                    // capped at int.MaxValue elements before expansion starts.
                    total += (long)last - (long)first + 1L;
                    if (total > int.MaxValue)
                    {
                        throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
                    }
                    uint value = first;
                    // Comparing with last before incrementing keeps a range ending at
                    // uint.MaxValue from wrapping to zero. For example, "2:4,9" yields [2, 3, 4,
                    // 9], and overlapping items keep their duplicates.
                    while (true)
                    {
                        list.Add(value);
                        if (value == last)
                        {
                            break;
                        }
                        value += 1u;
                    }
                    i++;
                }
                return list.ToArray();
            }
            throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);
        }
        /// <summary>
        /// Indexed by Month - 1, so January maps to element 0.
        /// </summary>
        private static readonly string[] MonthNames = new string[]
		{
			"Jan",
			"Feb",
			"Mar",
			"Apr",
			"May",
			"Jun",
			"Jul",
			"Aug",
			"Sep",
			"Oct",
			"Nov",
			"Dec"
		};
    }
}
