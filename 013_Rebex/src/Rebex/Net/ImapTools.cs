/*
 * Static helpers for IMAP wire formats: modified UTF-7 folder names, quoted strings, the internal
 * date format, and lenient number parsing that falls back to a default. They also convert system
 * flags and keywords to and from parenthesized lists, and expand message sets such as "1:3,7" into
 * number arrays. Flag and keyword parsing reads item lists produced by ImapNode.Parse.
 */
using System;
using System.Text;
using System.Globalization;

using Rebex.Mime.Headers;
using System.Collections.Generic;
using Rebex;
using System.Net.Sockets;
using Rebex.Utils;

namespace Rebex.Net
{
	/// <remarks/>
	internal sealed class ImapTools
	{
		private ImapTools()
		{
			// static class
		}

		/// <summary>
		/// Fixed English abbreviations are used instead of culture-dependent month names.
		/// </summary>
		private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

		/// <remarks/>
		public static string ConvertFromModUTF7 (string data)
		{
			// ASCII is copied as it is. Each "&...-" run is base64, with ',' standing for '/',
			// holding UTF-16 big-endian text, and "&-" stands for '&'. Any malformed run makes the
			// whole input come back unchanged.
			StringBuilder result = new StringBuilder();

			for (int pos = 0; pos < data.Length; pos++)
			{
				if (data[pos] != '&')
				{
					result.Append (data[pos]); // add ASCII character
					continue;
				}

				// [RFC 3501 - 5.1.3] modified UTF-7 has prefix '&' and suffix '-'
				int suffix = data.IndexOf ('-', pos);
				if (suffix <= pos)
					return data; // no suffix found (invalid)
				else if (suffix == pos + 1)
					result.Append ('&'); // Unicode '&' character
				else
				{
					// Unicode characters in base64
					string part = data.Substring (pos + 1, suffix - pos - 1).Replace (',', '/');
					// Pads to a multiple of 4: length 6 becomes ((5|3)+1) = 8, and length 4 stays
					// ((3|3)+1) = 4.
					part = part.PadRight (((part.Length - 1) | 3) + 1, '='); // restoration of trimmed '='

					try
					{
						byte[] asBytes =  Convert.FromBase64String (part);
						result.Append (Encoding.BigEndianUnicode.GetString (asBytes, 0, asBytes.Length));
					}
					catch
					{
						return data;
					}
				}

				// The loop increment then moves past the '-'.
				pos = suffix;
			}

			return result.ToString();
		}

		/// <remarks/>
		public static string ConvertToModUTF7 (string data)
		{
			// Printable ASCII passes through, with '&' written as "&-". Each run of other
			// characters is encoded as UTF-16 big-endian bytes in base64, with '/' replaced by ','
			// and the padding removed, and is wrapped in '&' and '-'. Example: "é" gives bytes 00
			// E9, base64 "AOk=", so the output is "&AOk-".
			StringBuilder result = new StringBuilder();

			for (int pos = 0; pos < data.Length; pos++)
			{
				if (data[pos] >= ' ' && data[pos] < 127)
				{
					result.Append (data[pos]);
					// [rfc 3501] section 5.1.3: & is encoded as &- (modified base64)
					if (data[pos] == '&')
						result.Append ('-');

					continue;
				}

				// find the end of the subpart which cannot be encoded using ASCII
				int pos2 = pos + 1;
				for (; pos2 < data.Length; pos2++)
				{
					if (data[pos2] >= ' ' && data[pos2] < 127)
						break;
				}

				// encode the subpart
				byte[] asBytes = Encoding.BigEndianUnicode.GetBytes (data.Substring (pos, pos2 - pos));
				string encoded = Convert.ToBase64String (asBytes, 0, asBytes.Length);

				// The loop increment then lands on the first printable character after the run.
				pos = pos2 - 1;

				result.Append ('&');

				// [rfc-2060bis] 5.1.3. Mailbox International Naming Convention
				// Modified BASE64 (the '/' character is replaced by ',' and trailing '=' are trimmed)
				encoded = encoded.TrimEnd ('=').Replace ('/', ',');
				result.Append (encoded);

				result.Append ('-');
			}

			return result.ToString();
		}

		/// <remarks/>
		public static string Quote (string data)
		{
			// Wraps the text in double quotes and escapes backslash and quote with a backslash;
			// every other character, including CR and LF, passes as it is.
			StringBuilder result = new StringBuilder();
			result.Append ('"');
			for (int pos = 0; pos < data.Length; pos++)
			{
				char ch = data[pos];
				if (ch == '\\' || ch == '"')
					result.Append ('\\');

				result.Append (ch);
			}
			result.Append ('"');

			return result.ToString();
		}

		/// <remarks/>
		public static string ToImapDateTime (MailDateTime dt)
		{
			// Local time is rebuilt from UTC plus the stored offset.
			TimeSpan ts = dt.TimeZone;
			DateTime dd = dt.UniversalTime + ts;

			char tsSign = '+';
			if (ts.Ticks < 0)
				tsSign = '-';

			// ts.Hours and ts.Minutes are negative for negative offsets, so absolute values are
			// printed after a separate sign; an offset of -5:30 prints as "-0530".
			int hours = Math.Abs (ts.Hours);
			int minutes = Math.Abs (ts.Minutes);

			string month = Months[dd.Month - 1];
			return Rebex.StringUtil.Format ("{0:dd}-{1}-{0:yyyy HH:mm:ss} {2}{3:00}{4:00}", dd, month, tsSign, hours, minutes); // [SECURITY] does not contain user-controlled data
		}

		internal static string FormatBinaryData (int length)
		{
			return Rebex.StringUtil.Format("...{0} bytes...", length); // [SECURITY] does not contain user-controlled data
		}

		/// <remarks/>
		internal static int ToInt32 (string number, int defaultNumber)
		{
			try
			{
				// Unlike ToUInt32 and ToInt64, the default number style here allows surrounding
				// spaces and a leading sign; text that is malformed or out of range gives
				// defaultNumber.
				return Int32.Parse (number, CultureInfo.InvariantCulture);
			}
			catch (System.FormatException)
			{
				return defaultNumber;

			}
			catch (OverflowException)
			{
				return defaultNumber;
			}
		}


		/// <remarks/>
		internal static uint ToUInt32 (string number, uint defaultNumber)
		{
			try
			{
				// NumberStyles.None accepts digits only, so "+5", " 5" or "-1" give defaultNumber.
				return UInt32.Parse (number, NumberStyles.None, CultureInfo.InvariantCulture);
			}
			catch (System.FormatException)
			{
				return defaultNumber;
			}
			catch (OverflowException)
			{
				return defaultNumber;
			}
		}

		/// <remarks/>
		internal static long ToInt64 (string number, long defaultNumber)
		{
			try
			{
				return Int64.Parse (number, NumberStyles.None, CultureInfo.InvariantCulture);
			}
			catch (System.FormatException)
			{
				return defaultNumber;
			}
			catch (OverflowException)
			{
				return defaultNumber;
			}
		}

		/// <summary>
		/// These characters force quoting, as a space does; control and non-ASCII characters are
		/// handled separately.
		/// </summary>
		private const string AtomSpecials = "(){%*\"\\]";

		/// <remarks/>
		public static string QuoteIfNeeded (string param)
		{
			// Returns the text unchanged when it can be sent as an atom, quoted when it contains a
			// space or one of AtomSpecials, and null when it contains any control or non-ASCII
			// character. An empty string becomes a pair of quotes. Example: My Box becomes "My
			// Box".
			bool quote = false;
			for (int i = 0; i < param.Length; i++)
			{
				if (param[i] == ' ' || AtomSpecials.IndexOf (param[i]) >= 0)
					quote = true;

				if (param[i] < ' ' || param[i] >= 127)
					return null;
			}

			if (quote || param.Length == 0)
				param = Quote (param);

			return param;
		}

		/// <remarks/>
		public static void CheckKeywords (string[] keywords)
		{
			if (keywords == null)
				return;

			foreach (string keyword in keywords)
			{
				// A keyword must be printable ASCII without spaces and may not start with a
				// backslash, which marks system flags. A null array passes.
				for (int i = 0; i < keyword.Length; i++)
					if (keyword[i] <= ' ' || keyword[i] >= 127 || (i == 0 && keyword[i] == '\\'))
						throw new ArgumentException (Rebex.StringUtil.Format ("Invalid keyword '{0}'", keyword), "keywords");

			}
		}

		/// <remarks/>
		internal static string[] ParseKeywords (ImapNode n)
		{
			// Entries that are not null and don't start with a backslash are keywords. The list is
			// created only when the first one is found, so no keywords gives null rather than an
			// empty array.
			List<string> result = null;

			for (int i = 0; i < n.Count; i++)
			{
				string flag = n.GetStringNode (i);

				if (flag != null && !flag.StartsWith ("\\"))
				{
					if (result == null)
						result = new List<string>();

					result.Add (flag);
				}
			}

			return result == null ? null : result.ToArray();
		}

		/// <remarks/>
		internal static ImapMessageFlags ParseFlags (ImapNode n)
		{
			ImapMessageFlags flags = ImapMessageFlags.None;

			for (int i = 0; i < n.Count; i++)
			{
				string flag = n.GetStringNode (i);

				if (flag != null)
				{
					// Matching ignores case, unknown system flags are skipped, and "\*" maps to
					// Keywords.
					switch (flag.ToUpper (CultureInfo.InvariantCulture))
					{
						case @"\ANSWERED":
							flags |= ImapMessageFlags.Answered;
							break;

						case @"\FLAGGED":
							flags |= ImapMessageFlags.Flagged;
							break;

						case @"\DELETED":
							flags |= ImapMessageFlags.Deleted;
							break;

						case @"\SEEN":
							flags |= ImapMessageFlags.Seen;
							break;

						case @"\DRAFT":
							flags |= ImapMessageFlags.Draft;
							break;

						case @"\RECENT":
							flags |= ImapMessageFlags.Recent;
							break;

						case @"\*":
							flags |= ImapMessageFlags.Keywords;
							break;

						default:
							break;
					}
				}
			}

			return flags;
		}

		/// <summary>
		/// Each flag is followed by a space, which the callers trim. Recent and Keywords are never
		/// written.
		/// </summary>
		private static void BuildFlagSet (StringBuilder flagSet, ImapMessageFlags flags)
		{
			if ((flags & ImapMessageFlags.Answered) != 0)
				flagSet.Append (@"\Answered ");

			if ((flags & ImapMessageFlags.Deleted) != 0)
				flagSet.Append (@"\Deleted ");

			if ((flags & ImapMessageFlags.Draft) != 0)
				flagSet.Append (@"\Draft ");

			if ((flags & ImapMessageFlags.Flagged) != 0)
				flagSet.Append (@"\Flagged ");

			if ((flags & ImapMessageFlags.Seen) != 0)
				flagSet.Append (@"\Seen ");
		}

		/// <remarks/>
		internal static StringBuilder ToStringBuilder (ImapMessageFlags flags)
		{
			StringBuilder result = new StringBuilder ("(");
			BuildFlagSet (result, flags);
			// Drops the trailing space, and no flags gives "()". Example: Seen|Deleted gives
			// "(\Deleted \Seen)".
			if (result.Length > 1)
				result.Length = result.Length - 1;

			result.Append (')');

			return result;
		}

		/// <remarks/>
		internal static StringBuilder ToStringBuilder (ImapMessageFlags flags, string[] keywords)
		{
			StringBuilder result = new StringBuilder ("(");
			BuildFlagSet (result, flags);
			if (keywords != null)
			{
				// Keywords are appended as given, after the system flags.
				for (int i = 0; i < keywords.Length; i++)
					result.SafeAppendFormat ("{0} ", keywords[i]); // [SECURITY] user-controlled {0}

			}
			if (result.Length > 1)
				result.Length = result.Length - 1;

			result.Append (')');

			return result;
		}

		/// <remarks/>
		internal static uint[] ParseMessageSet (string messageSet)
		{
			// Expands comma-separated numbers and a:b ranges into every number they cover, in the
			// order given and with duplicates kept. Example: "2:4,9" gives 2, 3, 4, 9. Empty
			// parts, zero, '*' and a reversed range such as "5:3" are rejected.
			if (messageSet == null || messageSet.Length == 0)
				throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

			List<uint> result = new List<uint>();

			string[] parts = messageSet.Split (',');
			foreach (string part in parts)
			{
				if (part.Length == 0)
					throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				string[] elements = part.Split (':');
				if (elements.Length < 1 || elements.Length > 2)
					throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				uint lower = ToUInt32 (elements[0], 0);
				if (lower <= 0)
					throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				uint upper;
				if (elements.Length == 2)
				{
					upper = ToUInt32 (elements[1], 0);
					if (upper <= 0)
						throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				}
				else
					upper = lower;

				if (lower > upper)
					throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				// Caps the total count at Int32.MaxValue before anything is added, so a huge range
				// is rejected without filling the list; long arithmetic avoids uint overflow.
				if ((long) result.Count + ((long) upper - lower + 1) > Int32.MaxValue)
					throw new ImapException ("Unable to parse server response.", ImapExceptionStatus.ParsingError); // [SECURITY] no {0} in the string

				// The loop stops when pos equals upper rather than testing pos <= upper, so an
				// upper bound of UInt32.MaxValue ends without pos wrapping to zero.
				for (uint pos = lower; ; pos++)
				{
					result.Add (pos);
					if (pos == upper)
						break;
				}

			}

			return result.ToArray();
		}
	}
}
