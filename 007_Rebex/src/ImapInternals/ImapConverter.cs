using System;
using System.Text;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Rebex.Net;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace ImapInternals
{
	/// <summary>
	/// Converts Imap structures.
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewed.")]
	internal sealed class ImapConverter
	{
		private ImapConverter()
		{
		}


		/// <summary>
		/// Characters that must be quoted in atoms.
		/// </summary>
		private const string AtomSpecials = "(){%*\"\\]";

		/// <summary>
		/// Decodes modified UTF-7 encoded string.
		/// </summary>
		/// <param name="s">Modified UTF-7 encoded string.</param>
		/// <returns>String decoded from modified UTF-7.</returns>
		public static string DecodeUtf7(string s)
		{
			StringBuilder buffer = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '&')
				{
					buffer.Append(s[i]);
				}
				else
				{
					// An '&' with no later '-' returns the input unchanged and no decoding is
					// attempted.
					int j = s.IndexOf('-', i);
					if (j <= i)
						return s;

					// "&-" is the escape for a literal '&'.
					if (j == i + 1)
					{
						buffer.Append('&');
					}
					else
					{
						string str = s.Substring(i + 1, j - i - 1).Replace(',', '/');
						// pad the b64 data to a multiple of four characters
						str = str.PadRight(((str.Length - 1) | 3) + 1, '=');

						try
						{
							byte[] data = Convert.FromBase64String(str);
							buffer.Append(Encoding.BigEndianUnicode.GetString(data, 0, data.Length));
						}
						catch
						{
							return s;
						}
					}

					i = j;
				}
			}

			return buffer.ToString();
		}

		/// <summary>
		/// Encodes string to modified UTF-7.
		/// </summary>
		/// <param name="s">String to encode.</param>
		/// <returns>Modified UTF-7 string representing the original string.</returns>
		public static string EncodeUtf7(string s)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] >= 0x20 && s[i] < 0x7f)
				{
					sb.Append(s[i]);
					// A literal '&' is written as "&-" so the decoder does not start a base64 run.
					if (s[i] == '&')
						sb.Append('-');
				}
				else
				{
					int j = i + 1;
					// Collects the run of non-printable characters so one base64 block covers them
					// all.
					while (j < s.Length && (s[j] < 0x20 || s[j] >= 0x7f))
						++j;

					byte[] data = Encoding.BigEndianUnicode.GetBytes(s.Substring(i, j - i));

					string data64 = Convert.ToBase64String(data, 0, data.Length);
					i = j - 1;
					sb.Append('&');
					// Padding is dropped and '/' becomes ',' here; DecodeUtf7 reverses both.
					data64 = data64.TrimEnd('=').Replace('/', ',');
					sb.Append(data64);
					sb.Append('-');
				}
			}

			return sb.ToString();
		}

		/// <summary>
		/// Quotes string by enclosing it in doublequotes and escaping quoted-specials.
		/// </summary>
		/// <param name="s">String to quote.</param>
		/// <returns>Quoted string.</returns>
		public static string Quote(string s)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append('"');
			for (int i = 0; i < s.Length; i++)
			{
				char ch = s[i];

				// CTL (0x00 - 0x1f) and (0x7f) should not be in the mailbox name
				if (ch == '\\' || ch == '"')
					sb.Append('\\');

				sb.Append(ch);
			}

			sb.Append('"');

			return sb.ToString();
		}

		/// <summary>
		/// Formats IMAP date-time value.
		/// </summary>
		/// <param name="datetime">Date-time value.</param>
		/// <returns>Date-time value formatted according to IMAP.</returns>
		public static string FormatDateTime(MailDateTime datetime)
		{
			// get date/time values
			TimeSpan tz = datetime.TimeZone;
			// Shifts UTC into the value's own zone so the digits match the offset; e.g. 10:00 UTC
			// at +02:00 prints 12:00 +0200.
			DateTime dt = datetime.UniversalTime + tz;

			// sign
			char sign = '+';
			if (tz.Ticks < 0)
				sign = '-';

			// get timezone values
			int hours = Math.Abs(tz.Hours);
			int mins = Math.Abs(tz.Minutes);

			// get month name
			string month = Months[dt.Month - 1];

			// %d-%b-%Y %H:%M:%S %z
			return String.Format(CultureInfo.InvariantCulture,
				"{0:dd}-{1}-{0:yyyy HH:mm:ss} {2}{3:00}{4:00}", dt, month, sign, hours, mins);
		}

		internal static string FormatByteCount(int count)
		{
			return String.Format(
				CultureInfo.InvariantCulture,
				"...{0} bytes...",
				count);
		}

		internal static int ParseInt32(string s, int defaultValue)
		{
			try
			{
				// The default NumberStyles accepts a sign and surrounding spaces, while the UInt32
				// and Int64 versions accept digits only.
				return Int32.Parse(s, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				return defaultValue;
			}
			catch (OverflowException)
			{
				return defaultValue;
			}
		}

		internal static uint ParseUInt32(string s, uint defaultValue)
		{
			try
			{
				return UInt32.Parse(s, NumberStyles.None, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				return defaultValue;
			}
			catch (OverflowException)
			{
				return defaultValue;
			}
		}

		internal static long ParseInt64(string s, long defaultValue)
		{
			try
			{
				return Int64.Parse(s, NumberStyles.None, CultureInfo.InvariantCulture);
			}
			catch (FormatException)
			{
				return defaultValue;
			}
			catch (OverflowException)
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// When <see paramref="value"/> contains special characters, it is quoted
		/// or null is returned if value contains either CR or LF characters.
		/// </summary>
        /// <param name="value">Value to check and quote.</param>
        public static string QuoteIfNeeded(string value)
		{
			bool special = false;

            for (int i = 0; i < value.Length; i++)
			{
                if (value[i] == ' ' || AtomSpecials.IndexOf(value[i]) >= 0)
					special = true;

                // CR, LF and other control or non-ASCII characters return null before any quoting,
                // since such a value cannot be sent quoted.
                if (value[i] < ' ' || value[i] >= 0x7f)
					return null;
			}

            // An empty value is quoted to "" because an empty atom cannot be sent.
            if (special || value.Length == 0)
                value = Quote(value);

            return value;
		}

		[SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.ArgumentException..ctor(System.String,System.String)", Justification = "Do not need to be localized."),
		SuppressMessage("Microsoft.Portability", "CA1902:AvoidIllformedIdentifiersDotNetConventions", MessageId = "value", Justification = "Not a CLS compliant .NET identifier.")]
        public static void CheckKeywords(string[] keywords)
		{
			if (keywords == null)
				return;

			for (int i = 0; i < keywords.Length; i++)
			{
				string keyword = keywords[i];

				// A null item in the array throws NullReferenceException, and only an array that
				// is null itself is accepted.
				for (int j = 0; j < keyword.Length; j++)
				{
					char ch = keyword[j];

					// SP (ASCII 32), CTL (ASCII 0-31), non-ASCII characters and a leading backslash are not allowed
					if (ch <= ' ' || ch >= 0x7f || (ch == '\\' && j == 0))
                        throw new ArgumentException(String.Format("Invalid keyword '{0}'", keyword), "keywords");
				}
			}
		}

		/// <summary>
		/// Creates an array of IMAP keywords found in the nodes of <see paramref="nodes"/>.
		/// </summary>
		/// <param name="nodes">Message flags and keywords.</param>
		/// <returns>Array of keywords or <value>null</value> of there are no keywords.</returns>
		internal static string[] GetKeywords(ImapListNode nodes)
		{
			ArrayList list = null;

			// find keywords in the nodes in the list
			for (int i = 0; i < nodes.Count; i++)
			{
				string str = nodes.GetString(i);
				// Entries starting with a backslash are system flags, not keywords.
				if (str != null && !str.StartsWith("\\"))
				{
					// keyword found
					if (list == null)
						list = new ArrayList();

					list.Add(str);
				}
			}

			if (list == null)
				return null;

			return (string[])list.ToArray(typeof(string));
		}


		/// <summary>
		/// Parses message flags from a <see cref="ImapListNode"/>.
		/// </summary>
		/// <param name="nodes"><see cref="ImapListNode"/> that contains flags that the message has at the time of the fetch.</param>
		/// <returns>Message flags.</returns>
		internal static ImapMessageFlags GetFlags(ImapListNode nodes)
		{
			ImapMessageFlags res = ImapMessageFlags.None;

			for (int i = 0; i < nodes.Count; i++)
			{
				string flag = nodes.GetString(i);
				if (flag == null)
					continue;

				switch (flag.ToUpper(CultureInfo.InvariantCulture))
				{
					case "\\ANSWERED": res |= ImapMessageFlags.Answered; break;
					case "\\FLAGGED": res |= ImapMessageFlags.Flagged; break;
					case "\\DELETED": res |= ImapMessageFlags.Deleted; break;
					case "\\SEEN": res |= ImapMessageFlags.Seen; break;
					case "\\DRAFT": res |= ImapMessageFlags.Draft; break;
					case "\\RECENT": res |= ImapMessageFlags.Recent; break;
					// "\*" marks that the server allows new keywords; it maps to the Keywords
					// flag.
					case "\\*": res |= ImapMessageFlags.Keywords; break;
				}
			}

			return res;
		}

		#region Message flags

		/// <summary>
		/// Each flag ends with a space; callers drop the last one. Recent is never written, since
		/// clients cannot set it.
		/// </summary>
		private static void AppendFlags(StringBuilder buf, ImapMessageFlags flags)
		{
			if ((flags & ImapMessageFlags.Answered) != 0)
				buf.Append("\\Answered ");

			if ((flags & ImapMessageFlags.Deleted) != 0)
				buf.Append("\\Deleted ");

			if ((flags & ImapMessageFlags.Draft) != 0)
				buf.Append("\\Draft ");

			if ((flags & ImapMessageFlags.Flagged) != 0)
				buf.Append("\\Flagged ");

			if ((flags & ImapMessageFlags.Seen) != 0)
				buf.Append("\\Seen ");
		}

		/// <summary>
		/// Converts message flags to string.
		/// </summary>
		/// <param name="flags">Message flags.</param>
		/// <returns>Message flags string.</returns>
		internal static StringBuilder FormatFlags(ImapMessageFlags flags)
		{
			StringBuilder buf = new StringBuilder("(");

			// Message flags
			AppendFlags(buf, flags);

			// Removes the trailing space; when nothing was added the result is "()".
			if (buf.Length > 1)
				buf.Length -= 1;

			buf.Append(')');
			return buf;
		}

		/// <summary>
		/// Converts message flags and keywords to string.
		/// </summary>
		/// <param name="flags">Message flags.</param>
		/// <param name="keywords">Message keywords.</param>
		/// <returns>Message flags and keywords string.</returns>
		internal static StringBuilder FormatFlags(ImapMessageFlags flags, string[] keywords)
		{
			StringBuilder buf = new StringBuilder("(");

			// Message flags
			AppendFlags(buf, flags);

			// Keywords
			if (keywords != null)
			{
				for (int i = 0; i < keywords.Length; i++)
					buf.AppendFormat(CultureInfo.InvariantCulture, "{0} ", keywords[i]);
			}

			if (buf.Length > 1)
				buf.Length -= 1;

			buf.Append(')');
			return buf;
		}

		#endregion

		/// <summary>
		/// Month name abbreviations.
		/// </summary>
		private static readonly string[] Months = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
	}
}
