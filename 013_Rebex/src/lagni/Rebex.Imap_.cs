/*
 * Parses IMAP server response lines into nested lists and converts IMAP wire forms to and from
 * .NET values. ResponseList.Parse wraps the line in a ResponseTokenizer, which holds the string
 * and a single read position. The ResponseList constructor then reads tokens one by one, recursing
 * for each parenthesized sublist on the same tokenizer, and pulls the bytes of each "{n}" literal
 * from the ImapResponse rather than from the line. ImapStringTools holds static helpers for the
 * data these lists carry and for outgoing commands: modified UTF-7 folder names, quoting, dates,
 * flags, keywords and UID sets. ImapAlgorithms adds a 32-bit FNV-1a string hash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Rebex.Mime.Headers;
using Rebex.Mime;
using Rebex.Net;


namespace lagni
{
    //
    // imap response parser / extractor
    //
	internal class ResponseList
	{
		//
		// construction
		//
		private ResponseList(ResponseTokenizer tokenizer, ImapResponse resp, bool isSublist, Encoding encoding)
		{
			// A sublist is entered with the tokenizer on its '(' and must consume it here. The
			// top-level line has no enclosing parentheses.
			if (isSublist)
			{
				if (tokenizer.Current != '(')
					throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);
				tokenizer.Advance();
			}

			tokenizer.SkipSpaces();

			listItems = new ArrayList();
			this.encoding = encoding;

			// Each pass reads one token, chosen by its first character, and leaves the tokenizer
			// just past it. The stored items are string, byte[], ResponseList or null.
			while (!tokenizer.IsAtEnd)
			{
				switch (tokenizer.Current)
				{
					// A ')' closes only a sublist; at top level it is unbalanced. Returning here,
					// with the ')' consumed, lets the parent loop continue with the next token.
					case ')':
						if (!isSublist)
							throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);
						tokenizer.Advance();
						return;

					// The child shares this tokenizer, so when the child returns the parent
					// resumes right after the child's ')'. Nesting depth equals recursion depth.
					case '(':
					{
						// sublist
						ResponseList sublist = new ResponseList(tokenizer, resp, true, encoding);
						listItems.Add(sublist);
						break;
					}

					// Only the "{n}" size marker is in the line. The n bytes themselves are read
					// from resp and stored raw, and they are decoded to text later by
					// ItemToString. For example, "{5}" calls ReadLiteral(5).
					case '{':
					{
						// literal
						int octets = tokenizer.ReadLiteralSize();
						byte[] buf = resp.ReadLiteral(octets);
						listItems.Add(buf);
						break;
					}

					case '"':
					{
						// quoted string
						string quotedstring = tokenizer.ReadQuotedString();
						listItems.Add(quotedstring);
						break;
					}

					// A token is read as an atom when it starts with anything other than a paren,
					// '{' or '"'. It runs to the next space, paren or '{'. It cannot be empty
					// because SkipSpaces has already run.
					default:
					{
						// atom?
						string atom = tokenizer.ReadAtom();
						// Only an exact, case-sensitive "NIL" becomes null, so GetString returns
						// null for it just as for a sublist.
						if (string.Compare(atom, "NIL", StringComparison.Ordinal) == 0)
						{
							listItems.Add(null);
						}
						else
						{
							listItems.Add(atom);
						}
						break;
					}
				}
				tokenizer.SkipSpaces();
			}

			// Reaching the end of the line inside a sublist means a ')' is missing.
			if (isSublist)
				throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);
		}


		//
		// public properties, methods
		//
		public int Count
		{
			get
			{
				return listItems.Count;
			}
		}

		/// <summary>
		/// Returns the raw item: a string for an atom or quoted string, a byte[] for a literal, a
		/// ResponseList for a sublist, or null for NIL.
		/// </summary>
		public object GetItem(int index)
		{
			return listItems[index];
		}

		public string GetString(int index)
		{
			return ItemToString(listItems[index], encoding);
		}

		public string GetString(int index, bool decodeMimeHeaderString)
		{
			string simpleString = GetString(index);
			// Decoding of encoded MIME header words is applied only on request. Null from NIL or a
			// sublist passes through undecoded.
			if (decodeMimeHeaderString && simpleString != null)
				return MimeHeader.DecodeMimeHeader(simpleString);
			return simpleString;
		}

		//
		// public static methods
		//
		public static string ItemToString(object item, Encoding encoding)
		{
			// treat any token item as string
			string text = item as string;
			if (text != null)
				return text;

			// if it is literal, convert it to string
			byte[] literal = item as byte[];
			// A literal is decoded with the list's encoding. For example, UTF-8 and Latin-1 give
			// different text for bytes above 127.
			if (literal != null)
				return encoding.GetString(literal, 0, literal.Length);

			// sublist itself and null are not converted
			return null;
		}

		/// <summary>
		/// Entry point: parses a whole line as a top-level list, so the line ends at the string end
		/// and any ')' there is an error.
		/// </summary>
		public static ResponseList Parse(string str, ImapResponse resp, Encoding encoding)
		{
			return new ResponseList(new ResponseTokenizer(str), resp, false, encoding);
		}


		//
		// members
		//
		private readonly ArrayList listItems;
		private readonly Encoding encoding;
	}


    //
    // imap response parser / extractor
    //
	internal class ResponseTokenizer
	{
		//
		// construction
		//
		public ResponseTokenizer(string str)
		{
			buffer = str;
		}

		/// <summary>
		/// Does no bounds check; callers test IsAtEnd first.
		/// </summary>
		public char Current { get { return buffer[position]; } }

		public void Advance()
		{
			if (IsAtEnd)
				throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

			position++;
		}

		/// <summary>
		/// Expects the position to be on the opening quote. A backslash takes the next character
		/// literally, so the input "a\"b" in quotes yields a"b. The position ends just past the
		/// closing quote, and a missing closing quote throws ParseError.
		/// </summary>
		public string ReadQuotedString()
		{
			// get string
			int p = position + 1;
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				if (p >= buffer.Length)
					throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

				char c = buffer[p];

				// check quote character
				if (c == '"')
				{
					position = p + 1;
					return sb.ToString();
				}

				// check escape character
				if (c == '\\')
				{
					if (buffer.Length <= p + 1)
						throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

					// add escaped character to buffer
					sb.Append(buffer[p + 1]);
					p += 2;
					continue;
				}

				// add normal character
				sb.Append(buffer[p]);

				p++;
			}
		}

		/// <summary>
		/// Consumes the run of Char.IsNumber characters. An empty run, or a value that int.Parse
		/// rejects, gives -1 through ParseInt's default.
		/// </summary>
		private int ReadNumber()
		{
			int pos = position;
			while ((pos < buffer.Length) && Char.IsNumber(buffer, pos))
			{
				pos++;
			}

			int value = ImapStringTools.ParseInt(buffer.Substring(position, pos - position), -1);
			position = pos;
			return value;
		}

		// check whether all character from string have been parsed
		public bool IsAtEnd
		{
			get
			{
				return (position >= buffer.Length);
			}
		}

		// throw out any leading space characters
		public void SkipSpaces()
		{
            if (position >= buffer.Length)
                return;
			// Skips only the space character; the bounds check comes before every read.
			while (buffer[position] == ' ')
			{
                position++;
                if (position >= buffer.Length)
                    break;
			}
		}

		// position at the beginning of literal size and set literal size
		public int ReadLiteralSize()
		{
			// Starts on '{'. It reads the digits, requires a '}' and moves past it. For example,
			// "{12}" returns 12.
			position++;
			if (position >= buffer.Length)
				throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

			int literalSize = ReadNumber();

			if (position >= buffer.Length)
				throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);
			if (buffer[position] != '}')
				throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);
			position++;

			// invalid LITERAL size?
			if (literalSize < 0)
				throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

			return literalSize;
		}

		// get atom value (advance position to the beginning of another token)
		public string ReadAtom()
		{
			// The atom ends at the first space, ')', '{' or '(', or at the end of the buffer. The
			// position is left on that delimiter. For example, "\Seen)" yields "\Seen".
			int p = buffer.IndexOfAny(new char[] { ' ', ')', '{', '(' }, position);
			if (p < 0)
				p = buffer.Length;
			string resp = buffer.Substring(position, p - position);
			position = p;
			return resp;
		}

		//
		// members
		//
		private readonly string buffer;
		private int position;
	}


	// -------------------------------------------------
	// strtool
	// -------------------------------------------------

	internal sealed class ImapStringTools
	{
		/// <summary>
		/// ToAString quotes any value containing one of these characters or a space.
		/// </summary>
		private const string AtomSpecials = "(){%*\"\\]";

		private ImapStringTools() { }

		/// <summary>
		/// Decodes the IMAP modified UTF-7 mailbox-name form. "&amp;-" is a literal '&amp;', and
		/// "&amp;...-" wraps base64 of UTF-16BE text with ',' in place of '/'. A name with a
		/// missing '-' or bad base64 is returned unchanged.
		/// </summary>
		public static string DecodeFolderName(string name)
		{
			StringBuilder result = new StringBuilder();

			for (int p = 0; p < name.Length; p++)
			{
				if (name[p] != '&')
				{
					result.Append(name[p]);
					continue;
				}

				// amp holds the index of the terminating '-'. Because name[p] is '&', a value <= p
				// can only be -1, meaning no terminator.
				int amp = name.IndexOf('-', p);
				if (amp <= p)
				{
					return name;
				}

				if (amp == p + 1)
				{
					result.Append('&');
				}
				else
				{
					string b64 = name.Substring(p + 1, amp - (p + 1)).Replace(',', '/');
					// Pads the base64 length up to a multiple of 4 for Convert.FromBase64String. A
					// length of 3 becomes ((2>>2)+1)<<2 = 4, and a length of 6 becomes 8.
					b64 = b64.PadRight((((b64.Length - 1) >> 2) + 1) << 2, '=');
					try
					{
						byte[] utf16 = Convert.FromBase64String(b64);
						result.Append(Encoding.BigEndianUnicode.GetString(utf16, 0, utf16.Length));
					}
					catch
					{
						return name;
					}

				}
				// Jumps to the '-'; the loop's p++ then moves past it.
				p = amp;
			}

			return result.ToString();
		}

		/// <summary>
		/// Printable ASCII is copied as is, with '&amp;' written as "&amp;-". Each run of other
		/// characters becomes '&amp;' plus base64 of UTF-16BE plus '-'. For example, "é" gives
		/// bytes 00 E9, which encode as "AOk=" and are written as "&amp;AOk-".
		/// </summary>
		public static string EncodeFolderName(string name)
		{
			StringBuilder result = new StringBuilder();

			for (int p = 0; p < name.Length; p++)
			{
				if (name[p] >= ' ' && name[p] < 127)
				{
					result.Append(name[p]);
					if (name[p] == '&')
					{
						result.Append('-');
					}
				}
				else
				{

					// find continuous non-ascii block
					int q = p + 1;
					while (q < name.Length && (name[q] < ' ' || name[q] >= 127))
					{
						q++;
					}

					byte[] utf16 = Encoding.BigEndianUnicode.GetBytes(name.Substring(p, q - p));
					string b64 = Convert.ToBase64String(utf16, 0, utf16.Length);

					// Setting p to q-1 means the loop's p++ lands on the first character after the
					// run.
					p = q - 1;

					result.Append('&');
					// Padding is dropped and '/' becomes ',' to fit modified UTF-7.
					// DecodeFolderName reverses both.
					b64 = b64.TrimEnd('=').Replace('/', ',');
					result.Append(b64);
					result.Append('-');
				}
			}

			return result.ToString();
		}

		/// <summary>
		/// Wraps the string in double quotes and backslash-escapes '\' and '"'. ReadQuotedString
		/// undoes this.
		/// </summary>
		public static string Quote(string src)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append('"');
			for (int p = 0; p < src.Length; p++)
			{
				char c = src[p];
				if (c == '\\' || c == '"')
					sb.Append('\\');

				sb.Append(c);
			}
			sb.Append('"');

			return sb.ToString();
		}

		public static string FormatDate(MailDateTime when)
		{
			TimeSpan tz = when.TimeZone;
			// Adding the zone offset to UTC gives the wall-clock time in the message's own zone.
			// For example, 10:00 UTC with -05:30 becomes 04:30, with sign '-' and a zone of
			// "-0530".
			DateTime utc = when.UniversalTime + tz;
			char sgn = '+';

			if (tz.Ticks < 0)
				sgn = '-';

			int tzhour = Math.Abs(tz.Hours);
			int tzminute = Math.Abs(tz.Minutes);

			// The month abbreviation comes from the fixed English table rather than the format
			// pattern. Month runs 1..12, giving indices 0..11.
			string month = Months[utc.Month - 1];

			return adgom.hapyi("{0:dd}-{1}-{0:yyyy HH:mm:ss} {2}{3:00}{4:00}", new object[] { utc, month, sgn, tzhour, tzminute });
		}
		private static readonly string[] Months = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

		// return "...{0} bytes..." text
		internal static string FormatByteCount(int byteCount)
		{
			return adgom.uaohe("...{0} bytes...", byteCount);
		}

		// Parse string to int. Return defaultValue  if parsing failed.
		internal static int ParseInt(string str, int defaultValue)
		{
			try
			{
				// Uses the default Integer style, which allows a sign and surrounding whitespace.
				// Bad text or an out-of-range value returns defaultValue.
				return int.Parse(str, CultureInfo.InvariantCulture);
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

		// Parse string to uint. Return defaultValue  if parsing failed.
		internal static uint ParseUInt(string str, uint defaultValue)
		{
			try
			{
				// NumberStyles.None accepts digits only, so "-1", "+1" and " 1" all return
				// defaultValue.
				return uint.Parse(str, NumberStyles.None, CultureInfo.InvariantCulture);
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

		// Parse string to long. Return defaultValue  if parsing failed.
		internal static long ParseLong(string str, long defaultValue)
		{
			try
			{
				return long.Parse(str, NumberStyles.None, CultureInfo.InvariantCulture);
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
		/// Returns the value bare when it is a plain atom. It returns the value quoted when it
		/// contains a space or an AtomSpecials character, or is empty; for example, "" becomes a
		/// pair of quotes. It returns null as soon as a control or non-ASCII character is seen,
		/// even after a special was found.
		/// </summary>
		public static string ToAString(string value)
		{
			bool hasSpecials = false;

			// parse value 
			for (int i = 0; i < value.Length; i++)
			{
				// check atoms and specials
				if ((value[i] == ' ') || AtomSpecials.IndexOf(value[i]) >= 0)
				{
					hasSpecials = true;
				}

				// check control and 8bit characters
				if (value[i] < ' ' || value[i] >= 127)
				{
					// the string cannot be encoded to US-ASCII
					return null;
				}
			}

			// check empty string 
			if (hasSpecials || value.Length == 0)
				value = Quote(value);

			return value;
		}

		/// <summary>
		/// A null array passes. Characters at or below space or at or above 127 are rejected, as is
		/// a leading backslash, which marks system flags. Any failure throws ArgumentException
		/// naming "keywords".
		/// </summary>
		public static void CheckKeywords(string[] keywords)
		{
			if (keywords == null)
				return;

			foreach (string keyword in keywords)
			{
				// parse keyword
				for (int i = 0; i < keyword.Length; i++)
				{
					// check atom-chars, astring-chars and backslash at the beginning
					if (keyword[i] <= ' ' || keyword[i] >= 127 || (keyword[i] == '\\' && i == 0))
						throw new ArgumentException(adgom.uaohe(ErrorText.InvalidKeyword, keyword), "keywords");
				}
			}
		}

		// returns keywords contained in a flag list
		internal static string[] GetKeywords(ResponseList list)
		{
			// Items starting with a backslash are system flags, and null items are NIL or
			// sublists; both are skipped. The result is null, not an empty array, when no keywords
			// are found.
			List<string> keywords = null;
			for (int i = 0; i < list.Count; i++)
			{
				string item = list.GetString(i);
				if (item != null && !item.StartsWith("\\", StringComparison.Ordinal))
				{
					if (keywords == null)
						keywords = new List<string>();

					keywords.Add(item);
				}
			}
			if (keywords == null)
				return null;

			return keywords.ToArray();
		}

		// parses flags from a flag list
		internal static ImapMessageFlags ParseFlags(ResponseList list)
		{
			ImapMessageFlags flags = ImapMessageFlags.None;
			for (int i = 0; i < list.Count; i++)
			{
				string item = list.GetString(i);
				if (item == null)
					continue;

				// Matching ignores case. "\*" in a PERMANENTFLAGS-style list sets Keywords.
				// Unknown system flags and keywords add nothing.
				switch (item.ToUpperInvariant())
				{
					case "\\ANSWERED":
						flags |= ImapMessageFlags.Answered;
						break;

					case "\\FLAGGED":
						flags |= ImapMessageFlags.Flagged;
						break;

					case "\\DELETED":
						flags |= ImapMessageFlags.Deleted;
						break;

					case "\\SEEN":
						flags |= ImapMessageFlags.Seen;
						break;

					case "\\DRAFT":
						flags |= ImapMessageFlags.Draft;
						break;

					case "\\RECENT":
						flags |= ImapMessageFlags.Recent;
						break;

					case "\\*":
						flags |= ImapMessageFlags.Keywords;
						break;

                    default:
                        break;
				}
			}

			return flags;
		}

		/// <summary>
		/// Each flag is written with a trailing space. Recent and Keywords are never written.
		/// </summary>
		private static void AppendFlags(StringBuilder sb, ImapMessageFlags flags)
		{
			if ((flags & ImapMessageFlags.Answered) != ImapMessageFlags.None)
				sb.Append("\\Answered ");
			if ((flags & ImapMessageFlags.Deleted) != ImapMessageFlags.None)
				sb.Append("\\Deleted ");
			if ((flags & ImapMessageFlags.Draft) != ImapMessageFlags.None)
				sb.Append("\\Draft ");
			if ((flags & ImapMessageFlags.Flagged) != ImapMessageFlags.None)
				sb.Append("\\Flagged ");
			if ((flags & ImapMessageFlags.Seen) != ImapMessageFlags.None)
				sb.Append("\\Seen ");
		}

		internal static StringBuilder FormatFlags(ImapMessageFlags flags)
		{
			StringBuilder sb = new StringBuilder("(");
			AppendFlags(sb, flags);
			// The trailing space is trimmed only when something followed "(". So Seen|Deleted
			// gives "(\Deleted \Seen)", and None gives "()".
			if (sb.Length > 1)
				sb.Length--;

			sb.Append(')');

			return sb;
		}

		internal static StringBuilder FormatFlagsAndKeywords(ImapMessageFlags flags, string[] keywords)
		{
			StringBuilder sb = new StringBuilder("(");

			AppendFlags(sb, flags);

			if (keywords != null)
			{
				// Keywords are appended as given; they are not validated here.
				for (int i = 0; i < keywords.Length; i++)
				{
					sb.AppendFormat(CultureInfo.InvariantCulture, "{0} ", keywords[i]);
				}
			}

			if (sb.Length > 1)
				sb.Length--;

			sb.Append(')');

			return sb;
		}

		// returns a list of unique UIDs set
		internal static uint[] ParseUidSet(string s)
		{
			// Parses a comma-separated UID set such as "1,3:5" into [1,3,4,5]. An empty item, a
			// zero, non-digits such as "*", or a range with from > to throws ParseError.
			if (s == null || s.Length == 0)
				throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

			List<uint> uids = new List<uint>();
			string[] uidSets = s.Split(',');
			foreach (string uidSetItem in uidSets)
			{
				if (uidSetItem.Length == 0)
					throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

				// extract sets from resulting arrays
				string[] uidSet = uidSetItem.Split(':');
				// Split always returns at least one element, so this check only catches forms like
				// "1:2:3".
				if (uidSet.Length < 1 || uidSet.Length > 2)
					throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

				uint from = ParseUInt(uidSet[0], 0);
				if (from <= 0)
					throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

				uint to;
				if (uidSet.Length == 2)
				{
					// range
					to = ParseUInt(uidSet[1], 0);
					if (to <= 0)
						throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);
				}
				else
				{
					// single item
					to = from;
				}

				if (from > to)
					throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

				// the resulting list cannot hold more than Int32.MaxValue items
				if (to - from >= (uint)(int.MaxValue - uids.Count))
					throw new ImapException(ErrorText.ParseError, ImapExceptionStatus.ParsingError);

				// The loop stops on u == to rather than testing u <= to, so a range ending at
				// uint.MaxValue does not wrap around forever.
				for (uint u = from; ; u++)
				{
					uids.Add(u);
					if (u == to)
						break;
				}
			}

			return uids.ToArray();
		}
	}


    //
    // imap algorithms
    //
	internal sealed class ImapAlgorithms
	{
		// -------------------------------------------------
		// hash algorithms
		// -------------------------------------------------

		// 32bit FNV-1a hash
		internal static uint Fnv1aHash(string str)
		{
			// A null string hashes to 0. Otherwise the hash starts from the FNV-1a 32-bit offset
			// basis and multiplies by the FNV prime. Each UTF-16 char is XORed whole rather than
			// byte by byte.
			uint hash = 0;

			if (str != null)
			{
				hash = 2166136261;
				for (int i = 0; i < str.Length; i++)
				{
					hash = (((uint)str[i]) ^ hash) * 16777619;
				}
			}

			return hash;
		}
	}
}
