/*
 * Turns a received syslog byte slice into a SyslogMessage in three steps: priority, header
 * (handled by TryParseTimestamp), then content text. Create hands out one shared instance per
 * format. The subclasses differ mainly in how they read the header, and the concrete ones record
 * the format they recognized on the message. The auto-detect parser marks a message without a
 * priority as plain. Otherwise it tries the modern header, then BSD, then legacy, and passes
 * content decoding to the parser of the detected format. Header parsers move the slice by ref, so
 * the content step sees only the rest.
 */
using System;
using System.Text;

namespace Rebex.Net
{
	internal abstract class SyslogMessageParser
	{
		private const byte Space = 32;
		private const byte Colon = 58;
		private const byte OpenBracket = 91;
		private const byte CloseBracket = 93;

		public static SyslogMessageParser Create(SyslogMessageFormat format)
		{
			switch (format)
			{
				case SyslogMessageFormat.AutoDetect:
					return AutoDetectParser.Instance;
				case SyslogMessageFormat.Modern:
					return ModernParser.Instance;
				case SyslogMessageFormat.Bsd:
					return BsdParser.Instance;
				case SyslogMessageFormat.Legacy:
					return LegacyParser.Instance;
				case SyslogMessageFormat.Plain:
					return PlainParser.Instance;
				default:
					// Any value other than the five known formats throws.
					throw new InvalidOperationException("Invalid syslog message format.");
			}
		}

		public bool TryParse(BufferSlice<byte> slice, Encoding encoding, out SyslogMessage message)
		{
			while (true)
			{
				if (slice.IsEmpty)
				{
					message = null;
					// Returns false for an empty slice; when the priority or header step fails,
					// message still holds the partly filled object.
					return false;
				}

				message = new SyslogMessage(SyslogFacility.Undefined, SyslogSeverity.Undefined);

				if (!TryParsePriority(ref slice, message))
					return false;

				if (!TryParseTimestamp(ref slice, message))
					return false;

				(this).ParseContent(slice, encoding ?? SyslogMessage.DefaultEncoding, message);
				break;
			}

			return true;
		}

		protected abstract bool TryParseTimestamp(ref BufferSlice<byte> slice, SyslogMessage message);

		protected virtual bool TryParsePriority(ref BufferSlice<byte> slice, SyslogMessage message)
		{
			return PriorityTools.TryParse(ref slice, message);
		}

		protected virtual void ParseContent(BufferSlice<byte> slice, Encoding encoding, SyslogMessage message)
		{
			message.Text = (encoding).GetString(slice.Buffer, slice.Start, slice.Length);
		}

		/// <summary>
		/// Takes and returns offsets relative to the slice start. When the byte is not found, the
		/// result is -1 minus Start, so callers test for a negative value rather than for -1.
		/// </summary>
		private static int IndexOf(BufferSlice<byte> slice, int start, byte ch)
		{
			if (slice.Start + start >= slice.Buffer.Length)
				return -1;

			return Array.IndexOf(slice.Buffer, ch, slice.Start + start,  slice.Length - start) - slice.Start;
		}

		private static string ToString(BufferSlice<byte> slice, int start, int end)
		{
			return EncodingTools.ASCII.GetString(slice.Buffer, slice.Start + start, end - start);
		}

		/// <summary>
		/// A lone "-" is the nil value and becomes null.
		/// </summary>
		private static string ToStringValue(BufferSlice<byte> slice, int start, int end)
		{
			string s = ToString(slice, start, end);

			if (s == "-")
				return null;

			return s;
		}

		private sealed class AutoDetectParser : SyslogMessageParser
		{
			public static readonly SyslogMessageParser Instance = new SyslogMessageParser.AutoDetectParser();

			protected override bool TryParsePriority(ref BufferSlice<byte> slice, SyslogMessage message)
			{
				// Never fails: without a priority, the message is marked Plain and the slice is
				// untouched, so the whole packet becomes text.
				if (!PriorityTools.TryParse(ref slice, message))
				{
					message.Format =  SyslogMessageFormat.Plain;
				}

				return true;
			}

			protected override bool TryParseTimestamp(ref BufferSlice<byte> slice, SyslogMessage message)
			{
				var format = message.Format;

				// A format set earlier, i.e. Plain after a missing priority, sends header parsing
				// straight to that format's parser.
				if (format != SyslogMessageFormat.AutoDetect)
					return Create(message.Format).TryParseTimestamp(ref slice, message);

				// A failed attempt leaves the slice where it was, so the next parser starts at the
				// same spot, though fields such as Timestamp may already be set.
				if (ModernParser.Instance.TryParseTimestamp(ref slice, message))
					return true;

				if (BsdParser.Instance.TryParseTimestamp(ref slice, message))
					return true;

				return LegacyParser.Instance.TryParseTimestamp(ref slice, message);
			}

			protected override void ParseContent(BufferSlice<byte> slice, Encoding encoding, SyslogMessage message)
			{
				if (message.Format == SyslogMessageFormat.AutoDetect)
					throw new InvalidOperationException("Message format cannot be determined.");

				SyslogMessageParser.Create(message.Format).ParseContent(slice, encoding, message);
			}
		}

		private sealed class BsdParser : SyslogMessageParser
		{
			public static readonly SyslogMessageParser Instance = new SyslogMessageParser.BsdParser();

			protected override bool TryParseTimestamp(ref BufferSlice<byte> slice, SyslogMessage message)
			{
				while (true)
				{
					// A BSD header needs at least the 15-character timestamp "Mmm dd hh:mm:ss"
					// plus a following space.
					if (slice.Length < 16)
						return false;

					// Checks the separator positions of e.g. "Oct 11 22:14:15"; an invalid
					// timestamp value later only yields a null Timestamp.
					if ((slice[3] != 32) || (slice[6] != 32) || (slice[9] != 58) || (slice[12] != 58)) 
						return false;

					message.Timestamp = ParseTimestamp(slice);

					int hostnameStart = IndexOf(slice, 15, 32);
					if (hostnameStart < 0)
						return false;

					int hostnameEnd = IndexOf(slice, hostnameStart + 1, 32);
					if (hostnameEnd < 0)
						return false;

					message.Hostname = ToString(slice, hostnameStart + 1, hostnameEnd);

					int msgStart = hostnameEnd + 1;
					// msgEnd is the space ending the tag, or negative when the rest has no space.
					int msgEnd = IndexOf(slice, msgStart, 32);

					int colonPos = IndexOf(slice, msgStart, 58);

					if (colonPos < 0)
					{
						int openPos = IndexOf(slice, msgStart, 91); // '['
						int closePos = IndexOf(slice, msgStart, 93); // ']'

						// Without a colon, a tag like "app[42]" is accepted only if the bracket
						// pair ends before the first space; then "app" is the application name and
						// "42" the process id.
						if (openPos > 0 && openPos < closePos && (closePos < msgEnd || msgEnd < 0))
						{
							message.ApplicationName = ToString(slice, msgStart, openPos);
							message.ProcessId = ToString(slice, openPos + 1, closePos);

							if (closePos + 1 == msgEnd)
								slice = slice.Slice(msgEnd + 1);
							else
								slice = slice.Slice(closePos + 1);
						}
						else
						{
							slice = slice.Slice(msgStart);
						}

					}
					else if (msgStart == colonPos)
					{
						// skip spaces in the Text by slicing after last space
						if (colonPos + 1 == msgEnd)
							slice = slice.Slice(msgEnd + 1);
						else
							slice = slice.Slice(colonPos + 1);
					}
					else
					{
						int openPos = IndexOf(slice, msgStart, 91); // '['
						int closePos = IndexOf(slice, msgStart, 93); // ']'

						// When neither bracket is found, both values are the same negative number,
						// so the test passes and the whole tag before the colon becomes the
						// application name; e.g. "su: text" gives application "su".
						if (openPos <= closePos && closePos <= colonPos && (colonPos < msgEnd || msgEnd < 0))
						{
							if (openPos < 0)
							{
								message.ApplicationName = ToString(slice, msgStart, colonPos);
							}
							else
							{
								message.ApplicationName = ToString(slice, msgStart, openPos);
								message.ProcessId = ToString(slice, openPos + 1, closePos);
							}

							// skip spaces in the Text by slicing after last space
							if (colonPos + 1 == msgEnd)
								slice = slice.Slice(msgEnd + 1);
							else
								slice = slice.Slice(colonPos + 1);

						}
						else
						{
							// A tag that does not match is left at the start of the text.
							slice = slice.Slice(msgStart);
						}
					}
			
					message.Format =  SyslogMessageFormat.Bsd;
					break;
				}
				return true;
			}

			private static DateTime? ParseTimestamp(BufferSlice<byte> slice)
			{
				// Month names match regardless of case; an unknown name gives 0 and so a null
				// timestamp.
				var month = Array.IndexOf(_monthsUppercase, ToString(slice, 0, 3).ToUpperInvariant()) + 1;
				var day = DecDigit(slice, 4);
				var hour = DecDigit(slice, 7);
				var minute = DecDigit(slice, 10);
				var second = DecDigit(slice, 13);

				if (month < 1 || month > 12 || day < 1 || day > 31 || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59)
					return null;

				try
				{
					// BSD timestamps carry no year, so the current local year is used; impossible
					// dates such as "Feb 30" throw and give null.
					return new DateTime(DateTime.Now.Year, month, day, hour, minute, second, DateTimeKind.Local);
				}
				catch
				{
					// invalid timestamp
					return null;
				}
			}

			/// <summary>
			/// Reads two characters, allowing a leading space for single digits: " 5" gives 5, "07"
			/// gives 7, anything else -1.
			/// </summary>
			private static int DecDigit(BufferSlice<byte> slice, int start)
			{
				char c0 = (char)slice[start];
				char c1 = (char)slice[start + 1];
				if (c0 != ' ' && !char.IsDigit(c0))
					return -1;

				if (!char.IsDigit(c1))
					return -1;

				int v0 = c0 == ' ' ? 0 : c0 - 48;

				return (10 * v0) + (c1 - 48);
			}

			private static readonly string[] _monthsUppercase = new string[] {"JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC"};
		}

		private sealed class LegacyParser :  SyslogMessageParser
		{
			public static readonly SyslogMessageParser Instance = new SyslogMessageParser.LegacyParser();

			protected override bool TryParseTimestamp(ref BufferSlice<byte> slice, SyslogMessage message)
			{
				// Accepts any header, which stays part of the text.
				message.Format =  SyslogMessageFormat.Legacy;
				return true;
			}
		}

		private sealed class ModernParser : SyslogMessageParser
		{
			public static readonly SyslogMessageParser Instance = new SyslogMessageParser.ModernParser();

			protected override bool TryParseTimestamp(ref BufferSlice<byte> slice, SyslogMessage message)
			{
				while (true)
				{
					if (slice.Length < 3)
						return false;

					// Expects the version "1" followed by a space.
					if (slice[0] != 49 || slice[1] != 32)
						return false;

					// Each of these indices is the space that ends a field: this one ends the
					// timestamp, hostnameStart ends the hostname, and so on up to dataStart, which
					// ends the token after the message id.
					int timestampStart = IndexOf(slice, 2, 32);

					if (timestampStart < 0)
						return false;

					// A space at offset 3 means a one-character timestamp, which must be the nil
					// "-".
					if (timestampStart == 3)
					{
						// nil timestamp

						if (slice[2] != 45)
							return false;
					}
					else 
					{
						// Rfc3339Time
						// YYYY-MM-DDTHH:MM:SS
						if (timestampStart < 21 || slice[6] != 45 || slice[9] != 45 || slice[12] != 84 || slice[15] != 58 || slice[18] != 58)
							return false;

						message.Timestamp = ParseTimestamp(slice, 2, timestampStart - 2);
					}

					int hostnameStart = IndexOf(slice, timestampStart + 1, 32);
					if (hostnameStart < 0)
						return false;

					int appNameStart = IndexOf(slice, hostnameStart + 1, 32);
					if (appNameStart < 0)
						return false;

					int processIdStart = IndexOf(slice, appNameStart + 1, 32);
					if (processIdStart < 0)
						return false;

					int messageIdStart = IndexOf(slice, processIdStart + 1, 32);
					if (messageIdStart < 0)
						return false;

					int dataStart = IndexOf(slice, messageIdStart + 1, 32);
					if (dataStart < 0)
						return false;

					// parse header fields
					message.Hostname = ToStringValue(slice, timestampStart + 1, hostnameStart);
					message.ApplicationName =ToStringValue(slice, hostnameStart + 1, appNameStart);
					message.ProcessId =ToStringValue(slice, appNameStart + 1, processIdStart);
					message.MessageId = ToStringValue(slice, processIdStart + 1, messageIdStart);

					// compute start of message content
					if (messageIdStart + 2 == dataStart && slice[messageIdStart + 1] == 45)
						slice = slice.Slice(dataStart + 1);
					else
						slice = slice.Slice(messageIdStart + 1);

					message.Format =  SyslogMessageFormat.Modern;
					break;
				}
				return true;
			}

			protected override void ParseContent(BufferSlice<byte> slice, Encoding encoding, SyslogMessage message)
			{
				// A UTF-8 BOM anywhere in the content switches to UTF-8 decoding from just after
				// the BOM, dropping any bytes before it; otherwise the given encoding decodes the
				// whole slice.
				int bouPos = ByteTools.IndexOf(slice.Buffer, SyslogMessage.Utf8Bom, slice.Start, slice.Length);
				while (true)
				{
					if (bouPos >= 0)
					{
						int offset = bouPos + SyslogMessage.Utf8Bom.Length;
						message.Text = EncodingTools.UTF8.GetString(slice.Buffer, offset, slice.Start + slice.Length - offset);
						break;
					}

					message.Text = encoding.GetString(slice.Buffer, slice.Start, slice.Length);
					break;
				}
			}

			private static DateTime? ParseTimestamp(BufferSlice<byte> data, int start, int length) 
			{
				if (length < 19)
					return null;
				
				int year = DigitsToInt(data, start, 4);
				int month = DigitsToInt(data, start + 5, 2);
				int day = DigitsToInt(data, start + 8, 2);
				int hour = DigitsToInt(data, start + 11, 2);
				int minute = DigitsToInt(data, start + 14, 2);
				int second = DigitsToInt(data, start + 17, 2);

				if (year < 1 || month < 1 || month > 12 || day < 1 || day > 31 || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59)
					return null;

				start += 19;
				length -= 19;

				int fraction = 0;

				// Up to seven fraction digits are kept and scaled to 100 ns ticks: ".5" gives
				// 5000000 and ".123" gives 1230000; further digits are read but ignored.
				if (length > 0 && data[start] == '.')
				{
					start ++;
					length--;
					
					int lengthFraction;
					fraction = DigitsToNumber(data, ref start, out lengthFraction, 7);
					if (lengthFraction == 0)
						return null;

					length -= lengthFraction;
				}

				int tzOffsetMinutes = 0;

				if (length > 0)
				{
					byte tzOffset = data[start];

					if (tzOffset == 'Z')
					{
						if (length != 1)
							return null;

					}
					else 
					{
						if (tzOffset != '+' && tzOffset != '-')
							return null;

						// A numeric offset must be exactly "+hh:mm" or "-hh:mm", with nothing
						// after it.
						if (length != 6 || data[start + 3] != ':')
							return null;

						var tzHour = DigitsToInt(data, start + 1, 2);
						var tzMinute = DigitsToInt(data, start + 4, 2);

						if (tzHour < 0 || tzHour > 23 || tzMinute < 0 || tzMinute > 59)
							return null;

						tzOffsetMinutes = 60 * tzHour + tzMinute;
							
						// The sign is flipped because UTC is local time minus the offset:
						// "10:00+02:00" gets -120 minutes and becomes 08:00 UTC.
						if (data[start] == '+')
							tzOffsetMinutes = -tzOffsetMinutes;
					}
				}
				
				try
				{
					return CreateDateTimeUTC(year, month, day, hour, minute, second, fraction, tzOffsetMinutes);
				}
				catch (ArgumentOutOfRangeException)
				{
					// invalid timestamp
					return null;
				}
			}

			private static DateTime? CreateDateTimeUTC(int year, int month, int day, int hour, int minute, int second, int fraction, int tzOffsetMinutes)
			{
				// The fields are built as UTC, shifted by the offset and then converted to the
				// machine's local time.
				var timestamp = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc).AddTicks(fraction);

				timestamp = timestamp.AddMinutes(tzOffsetMinutes);

				return timestamp.ToLocalTime();
			}

			/// <summary>
			/// Reads exactly count digits; any non-digit gives -1.
			/// </summary>
			private static int DigitsToInt(BufferSlice<byte> data, int start, int count)
			{
				int result = 0;

				for (int i = 0; i < count; i++)
				{
					char c = (char)data[start++];
					if (!char.IsDigit(c))
						return -1;

					result = (10 * result) + (c - 48);
				}

				return result;
			}

			/// <summary>
			/// Consumes every consecutive digit and reports the count, but keeps only the first
			/// maxCount digits and pads with zeros to maxCount places.
			/// </summary>
			private static int DigitsToNumber(BufferSlice<byte> data, ref int start, out int count, int maxCount)
			{
				int result = 0;

				count = 0;
				while (true)
				{
					char c = (char)data[start];

					if (!char.IsDigit(c))
						break;

					if (maxCount-- > 0)
						result = (10 * result) + (c - 48);

					count++;
					start++;
				}

				while (maxCount-- > 0)
					result *=10;

				return result;
			}
		}

		private sealed class PlainParser : SyslogMessageParser
		{
			public static readonly SyslogMessageParser Instance = new SyslogMessageParser.PlainParser();

			protected override bool TryParsePriority(ref BufferSlice<byte> slice, SyslogMessage message) 
			{
				// The priority is not parsed, so a leading "<13>" stays part of the text.
				return true;
			}

			protected override bool TryParseTimestamp(ref BufferSlice<byte> slice, SyslogMessage message)
			{
				message.Format =  SyslogMessageFormat.Plain;
				return true;
			}
		}
	}
}
