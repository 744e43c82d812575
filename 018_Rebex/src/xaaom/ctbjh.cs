/*
 * Parses a raw syslog message held in a byte segment into a SyslogMessage. rvsmd runs three steps
 * on a format object that hjmna picks: ParsePriority, then ParseHeader, then ParseText. The first
 * two steps take the segment by ref, so each one can move it past the bytes it consumed. Nested
 * singleton subclasses handle the Modern header (version "1"), the BSD header ("Mmm dd hh:mm:ss
 * host tag:"), and the Legacy and Plain layouts. AutoDetect tries Modern, then BSD, then Legacy,
 * and records the chosen format on the message so that ParseText can hand off to it.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Text;
namespace xaaom
{
	/// <summary>
	/// Represents the way syslog message is constructed.
	/// </summary>
	internal abstract class ctbjh
	{
        /// <summary>
        /// Plain message format.
        /// </summary>
        private sealed class PlainFormat : ctbjh
		{
			/// <summary>
			/// Singleton instance of the class.
			/// </summary>
			public static readonly PlainFormat Instance = new PlainFormat();

			/// <summary>
			/// Plain messages have no priority part.
			/// </summary>
			protected override bool ParsePriority(ref pwmph<byte> data, SyslogMessage message)
			{
				// Consumes nothing, so a leading "<n>" stays part of the text.
				return true;
			}

			protected override bool ParseHeader(ref pwmph<byte> data, SyslogMessage message)
			{
				// The header consumes nothing, so the whole segment becomes the text.
				message.bsvgt = SyslogMessageFormat.Plain;
				return true;
			}
		}

        /// <summary>
        /// Detects the format from the actual content.
        /// </summary>
        private sealed class AutoDetectFormat : ctbjh
		{
			/// <summary>
			/// Singleton instance of the class.
			/// </summary>
			public static readonly AutoDetectFormat Instance = new();

			/// <summary>
			/// Parses the priority part if present; otherwise treats the message as plain.
			/// </summary>
			protected override bool ParsePriority(ref pwmph<byte> data, SyslogMessage message)
			{
				// pzsqc moves the segment only when it succeeds. Marking the message Plain here
				// makes ParseHeader below skip the probes and keep every byte as text.
				if (!qurtn.pzsqc(ref data, message))
				{
					message.bsvgt = SyslogMessageFormat.Plain;
				}
				return true;
			}

			protected override bool ParseHeader(ref pwmph<byte> data, SyslogMessage message)
			{
				// If a format is already recorded, such as Plain set above, that format's header
				// parser is used instead of probing.
				if (message.bsvgt != SyslogMessageFormat.AutoDetect)
				{
					return hjmna(message.bsvgt).ParseHeader(ref data, message);
				}
				// Each probe reassigns the segment only on success, so every fallback sees the
				// same bytes. Legacy never fails, so this chain always ends in true.
				if (ctbjh.ModernFormat.Instance.ParseHeader(ref data, message))
				{
					return true;
				}
				if (ctbjh.BsdFormat.Instance.ParseHeader(ref data, message))
				{
					return true;
				}
				return ctbjh.LegacyFormat.Instance.ParseHeader(ref data, message);
			}

			protected override void ParseText(pwmph<byte> data, Encoding encoding, SyslogMessage message)
			{
				// This guards against decoding before a format has been chosen. Delegating lets
				// Modern apply its own text handling.
				if (message.bsvgt == SyslogMessageFormat.AutoDetect)
				{
					throw new InvalidOperationException("Message format cannot be determined.");
				}
				hjmna(message.bsvgt).ParseText(data, encoding, message);
			}
		}

        /// <summary>
        /// BSD format.
        /// </summary>
        private sealed class BsdFormat : ctbjh
		{
			/// <summary>
			/// The first three bytes are upper-cased before lookup, so "Oct" and "OCT" both match.
			/// The index plus one is the month number.
			/// </summary>
			private static readonly string[] MonthNames = new string[12]
			{
				"JAN",
				"FEB",
				"MAR",
				"APR",
				"MAY",
				"JUN",
				"JUL",
				"AUG",
				"SEP",
				"OCT",
				"NOV",
				"DEC"
			};

			/// <summary>
			/// Singleton instance of the class.
			/// </summary>
			public static readonly BsdFormat Instance = new();

			protected override bool ParseHeader(ref pwmph<byte> data, SyslogMessage message)
			{
				// A BSD header starts with 16 bytes such as "Oct  5 22:14:15 ". It is recognised
				// only by the spaces at 3 and 6 and the colons at 9 and 12.
				if (data.hfiem < 16)
				{
					return false;
				}
				if (data[3] != 32 || data[6] != 32 || data[9] != 58 || data[12] != 58)
				{
					return false;
				}
				// A bad date leaves Timestamp null but does not reject the header, because the
				// separators already matched.
				message.Timestamp = ParseTimestamp(data);
				// The timestamp ends at the first space from index 15, normally 15 itself. The
				// hostname runs up to the next space.
				int timestampEnd = ctbjh.FindByte(data, 15, 32);
				if (timestampEnd < 0)
				{
					return false;
				}
				int hostnameEnd = ctbjh.FindByte(data, timestampEnd + 1, 32);
				if (hostnameEnd < 0)
				{
					return false;
				}
				message.Hostname = ctbjh.ReadAscii(data, timestampEnd + 1, hostnameEnd);
				int tagStart = hostnameEnd + 1;
				// Both searches run to the end of the segment, so a colon may lie past the first
				// space, inside the text. The comparisons below decide whether it belongs to the
				// tag.
				int spaceIndex = ctbjh.FindByte(data, tagStart, 32);
				int colonIndex = ctbjh.FindByte(data, tagStart, 58);
				if (colonIndex < 0)
				{
					// Without a colon, a tag like "su[123]" is accepted only if '[' comes before
					// ']' and ']' comes before the first space. Otherwise no tag is taken and the
					// text starts at tagStart.
					int openIndex = ctbjh.FindByte(data, tagStart, 91);
					int closeIndex = ctbjh.FindByte(data, tagStart, 93);
					if (openIndex > 0 && openIndex < closeIndex && (closeIndex < spaceIndex || spaceIndex < 0))
					{
						message.ApplicationName = ctbjh.ReadAscii(data, tagStart, openIndex);
						message.ProcessId = ctbjh.ReadAscii(data, openIndex + 1, closeIndex);
						// Also skips a single space directly after the ']'.
						data = ((closeIndex + 1 != spaceIndex) ? data.hhzir(closeIndex + 1) : data.hhzir(spaceIndex + 1));
					}
					else
					{
						data = data.hhzir(tagStart);
					}
				}
				else if (tagStart == colonIndex)
				{
					// The tag is empty (":" right after the hostname), so skip the colon and one
					// space right after it.
					data = ((colonIndex + 1 != spaceIndex) ? data.hhzir(colonIndex + 1) : data.hhzir(spaceIndex + 1));
				}
				else
				{
					int openIndex = ctbjh.FindByte(data, tagStart, 91);
					int closeIndex = ctbjh.FindByte(data, tagStart, 93);
					// Accepts "app:" or "app[pid]:" when any brackets come before the colon and
					// the colon comes before the first space. For example, "sshd[42]: hi" gives
					// open 4, close 7, colon 8 and space 9. That yields ApplicationName "sshd",
					// ProcessId "42" and leaves "hi".
					if (openIndex <= closeIndex && closeIndex <= colonIndex && (colonIndex < spaceIndex || spaceIndex < 0))
					{
						// When neither bracket is found, both searches return the same negative
						// value, which passes the test above. The whole tag before the colon then
						// becomes the name.
						if (openIndex < 0)
						{
							message.ApplicationName = ctbjh.ReadAscii(data, tagStart, colonIndex);
						}
						else
						{
							message.ApplicationName = ctbjh.ReadAscii(data, tagStart, openIndex);
							message.ProcessId = ctbjh.ReadAscii(data, openIndex + 1, closeIndex);
						}
						data = ((colonIndex + 1 != spaceIndex) ? data.hhzir(colonIndex + 1) : data.hhzir(spaceIndex + 1));
					}
					else
					{
						data = data.hhzir(tagStart);
					}
				}
				message.bsvgt = SyslogMessageFormat.Bsd;
				return true;
			}

			private static DateTime? ParseTimestamp(pwmph<byte> data)
			{
				int month = Array.IndexOf(MonthNames, ctbjh.ReadAscii(data, 0, 3).ToUpperInvariant()) + 1;
				int day = ParseTwoDigits(data, 4);
				int hour = ParseTwoDigits(data, 7);
				int minute = ParseTwoDigits(data, 10);
				int second = ParseTwoDigits(data, 13);
				// A space-padded day such as " 5" parses as 5. These ranges do not check the
				// number of days in each month.
				if (month < 1 || month > 12 || day < 1 || day > 31 || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59)
				{
					return null;
				}
				try
				{
					// BSD timestamps carry no year, so the current local year is used. An
					// impossible date such as Feb 30 makes the constructor throw, which yields
					// null.
					return new DateTime(DateTime.Now.Year, month, day, hour, minute, second, DateTimeKind.Local);
				}
				catch
				{
					return null;
				}
			}

			private static int ParseTwoDigits(pwmph<byte> data, int index)
			{
				char first = (char)data[index];
				char second = (char)data[index + 1];
				// A leading space counts as a zero tens digit. Any other non-digit gives -1, which
				// the caller's range check rejects.
				if (first != ' ' && !char.IsDigit(first))
				{
					return -1;
				}
				if (!char.IsDigit(second))
				{
					return -1;
				}
				int tens = ((first == ' ') ? 0 : (first - 48));
				return 10 * tens + (second - 48);
			}
		}

        /// <summary>
        /// Assumes the legacy mode.
        /// </summary>
        private sealed class LegacyFormat : ctbjh
		{
			/// <summary>
			/// Singleton instance of the class.
			/// </summary>
			public static readonly LegacyFormat Instance = new LegacyFormat();

			protected override bool ParseHeader(ref pwmph<byte> data, SyslogMessage message)
			{
				message.bsvgt = SyslogMessageFormat.Legacy;
				return true;
			}
		}

        /// <summary>
        /// Modern format.
        /// </summary>
        private sealed class ModernFormat : ctbjh
		{
			/// <summary>
			/// Singleton instance of the class.
			/// </summary>
			public static readonly ModernFormat Instance = new();

			protected override bool ParseHeader(ref pwmph<byte> data, SyslogMessage message)
			{
				if (data.hfiem < 3)
				{
					return false;
				}
				// A Modern header begins with version "1" and a space, e.g. "1
				// 2003-10-11T22:14:15.003Z host app 42 ID47 - text".
				if (data[0] != 49 || data[1] != 32)
				{
					return false;
				}
				int timestampEnd = ctbjh.FindByte(data, 2, 32);
				if (timestampEnd < 0)
				{
					return false;
				}
				// A one-byte timestamp field must be the nil value "-", which leaves Timestamp
				// unset.
				if (timestampEnd == 3)
				{
					if (data[2] != 45)
					{
						return false;
					}
				}
				else
				{
					// A full timestamp needs at least 19 bytes from index 2, so its closing space
					// sits at 21 or later. The separators of "YYYY-MM-DDThh:mm:ss" are checked at
					// their fixed places.
					if (timestampEnd < 21 || data[6] != 45 || data[9] != 45 || data[12] != 84 || data[15] != 58 || data[18] != 58)
					{
						return false;
					}
					bool hasZone;
					DateTimeOffset? dateTimeOffset = ParseTimestamp(data, 2, timestampEnd - 2, out hasZone);
					if (dateTimeOffset.HasValue)
					{
						// Only an explicit zone is passed to nyidm. Without a zone the offset is
						// zero, so LocalDateTime converts the time as if it were UTC.
						if (hasZone)
						{
							message.nyidm(dateTimeOffset);
						}
						message.Timestamp = dateTimeOffset.Value.LocalDateTime;
					}
				}
				// Hostname, app name, process id, message id and structured data each end at the
				// next space. A missing space rejects the header before any of these fields is
				// stored.
				int hostnameEnd = ctbjh.FindByte(data, timestampEnd + 1, 32);
				if (hostnameEnd < 0)
				{
					return false;
				}
				int applicationNameEnd = ctbjh.FindByte(data, hostnameEnd + 1, 32);
				if (applicationNameEnd < 0)
				{
					return false;
				}
				int processIdEnd = ctbjh.FindByte(data, applicationNameEnd + 1, 32);
				if (processIdEnd < 0)
				{
					return false;
				}
				int messageIdEnd = ctbjh.FindByte(data, processIdEnd + 1, 32);
				if (messageIdEnd < 0)
				{
					return false;
				}
				int structuredDataEnd = ctbjh.FindByte(data, messageIdEnd + 1, 32);
				if (structuredDataEnd < 0)
				{
					return false;
				}
				message.Hostname = ctbjh.ReadNilable(data, timestampEnd + 1, hostnameEnd);
				message.ApplicationName = ctbjh.ReadNilable(data, hostnameEnd + 1, applicationNameEnd);
				message.ProcessId = ctbjh.ReadNilable(data, applicationNameEnd + 1, processIdEnd);
				message.MessageId = ctbjh.ReadNilable(data, processIdEnd + 1, messageIdEnd);
				// Structured data that is exactly "-" is skipped along with its trailing space.
				// Any other structured data stays at the front of the segment and becomes part of
				// the text.
				data = ((messageIdEnd + 2 != structuredDataEnd || data[messageIdEnd + 1] != 45) ? data.hhzir(messageIdEnd + 1) : data.hhzir(structuredDataEnd + 1));
				message.bsvgt = SyslogMessageFormat.Modern;
				return true;
			}

			protected override void ParseText(pwmph<byte> data, Encoding encoding, SyslogMessage message)
			{
				// The result is used as an absolute array index, as the length below shows. If
				// fbdeo is found, the bytes after it are decoded as UTF-8 whatever encoding was
				// passed, and the bytes before it are dropped.
				int markIndex = mdpdo.cbojt(data.cmhcv, Rebex.Net.SyslogMessage.fbdeo, data.ypqnz, data.hfiem);
				if (markIndex >= 0)
				{
					int textStart = markIndex + Rebex.Net.SyslogMessage.fbdeo.Length;
					message.Text = EncodingTools.UTF8.GetString(data.cmhcv, textStart, data.ypqnz + data.hfiem - textStart);
				}
				else
				{
					message.Text = encoding.GetString(data.cmhcv, data.ypqnz, data.hfiem);
				}
			}

			private static DateTimeOffset? ParseTimestamp(pwmph<byte> data, int start, int length, out bool hasZone)
			{
				hasZone = false;
				// The date and time take exactly 19 bytes; an optional fraction and zone follow.
				if (length < 19)
				{
					return null;
				}
				int year = ParseNumber(data, start, 4);
				int month = ParseNumber(data, start + 5, 2);
				int day = ParseNumber(data, start + 8, 2);
				int hour = ParseNumber(data, start + 11, 2);
				int minute = ParseNumber(data, start + 14, 2);
				int second = ParseNumber(data, start + 17, 2);
				int fraction = 0;
				TimeSpan? zone = null;
				// ParseNumber returns -1 on a non-digit, which these range checks reject.
				if (year < 1 || month < 1 || month > 12 || day < 1 || day > 31 || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59)
				{
					return null;
				}
				start += 19;
				length -= 19;
				// A '.' starts a fraction of up to seven digits, held as 100-nanosecond ticks. For
				// example, ".003" parses to 3 and is padded to 30000 ticks, which is 3 ms.
				if (length > 0 && data[start] == 46)
				{
					start++;
					length--;
					fraction = ParseFraction(data, ref start, out int digitCount, 7);
					if (digitCount == 0)
					{
						return null;
					}
					// Digits beyond the seventh are counted, so the length stays right, but they
					// do not change the value.
					length -= digitCount;
				}
				if (length > 0)
				{
					// A 'Z' must be the last byte and means offset zero.
					if (data[start] == 90)
					{
						if (length != 1)
						{
							return null;
						}
						zone = default(TimeSpan);
					}
					else
					{
						if (data[start] != 43 && data[start] != 45)
						{
							return null;
						}
						// A numeric zone is exactly "+hh:mm" or "-hh:mm". For example, "-05:30"
						// gives an offset of minus 5 hours 30 minutes.
						if (length != 6 || data[start + 3] != 58)
						{
							return null;
						}
						int zoneHours = ParseNumber(data, start + 1, 2);
						int zoneMinutes = ParseNumber(data, start + 4, 2);
						if (zoneHours < 0 || zoneHours > 23 || zoneMinutes < 0 || zoneMinutes > 59)
						{
							return null;
						}
						zone = ((data[start] == 43) ? new TimeSpan(zoneHours, zoneMinutes, 0) : new TimeSpan(-zoneHours, -zoneMinutes, 0));
					}
				}
				// An invalid date or an offset outside the supported range makes the constructors
				// throw and yields null.
				try
				{
					DateTimeOffset result = new DateTimeOffset(new DateTime(year, month, day, hour, minute, second, DateTimeKind.Unspecified).AddTicks(fraction), zone.GetValueOrDefault());
					hasZone = zone.HasValue;
					return result;
				}
				catch (ArgumentException)
				{
					return null;
				}
			}

			private static int ParseNumber(pwmph<byte> data, int index, int digits)
			{
				int value = 0;
				for (int i = 0; i < digits; i++)
				{
					char c = (char)data[index++];
					if (!char.IsDigit(c))
					{
						return -1;
					}
					value = 10 * value + (c - 48);
				}
				return value;
			}

			private static int ParseFraction(pwmph<byte> data, ref int index, out int digitCount, int maxDigits)
			{
				digitCount = 0;
				int value = 0;
				char c;
				// The loop stops at the first non-digit. Inside the timestamp field, the space
				// that ends the field provides one.
				while (char.IsDigit(c = (char)data[index]))
				{
					if (maxDigits-- > 0)
					{
						value = 10 * value + (c - 48);
					}
					digitCount++;
					index++;
				}
				// Pads the value to seven digits so it always counts ticks.
				while (maxDigits-- > 0)
				{
					value *= 10;
				}
				return value;
			}
		}

		private const byte Space = 32;

		private const byte Colon = 58;

		private const byte OpenBracket = 91;

		private const byte CloseBracket = 93;

		/// <summary>
		/// Fills the message from the array of bytes.
		/// </summary>
		protected abstract bool ParseHeader(ref pwmph<byte> data, SyslogMessage message);

		/// <summary>
		/// Gets the singleton instance for the specified message format.
		/// </summary>
		/// <exception cref="T:System.InvalidOperationException"></exception>
		public static ctbjh hjmna(SyslogMessageFormat format)
		{
			// Any value not listed throws InvalidOperationException.
			return format switch
			{
				SyslogMessageFormat.AutoDetect => AutoDetectFormat.Instance,
				SyslogMessageFormat.Modern => ModernFormat.Instance,
				SyslogMessageFormat.Bsd => BsdFormat.Instance,
				SyslogMessageFormat.Legacy => LegacyFormat.Instance,
				SyslogMessageFormat.Plain => PlainFormat.Instance,
				_ => throw new InvalidOperationException("Invalid syslog message format."),
			};
		}

		public bool rvsmd(pwmph<byte> data, Encoding encoding, out SyslogMessage message)
		{
			if (data.dupor)
			{
				message = null;
				return false;
			}
			// Facility and severity stay Undefined when no priority is parsed (Plain, or
			// AutoDetect without a priority).
			message = new SyslogMessage(SyslogFacility.Undefined, SyslogSeverity.Undefined);
			// Each header parser expects the segment to start right after the priority, and
			// ParseText decodes whatever the header parser left.
			if (!ParsePriority(ref data, message))
			{
				return false;
			}
			if (!ParseHeader(ref data, message))
			{
				return false;
			}
			// A null encoding falls back to SyslogMessage.wwpog.
			ParseText(data, encoding ?? SyslogMessage.wwpog, message);
			return true;
		}

		/// <summary>
		/// Parses the priority part at the beginning of the message.
		/// </summary>
		protected virtual bool ParsePriority(ref pwmph<byte> data, SyslogMessage message)
		{
			// Bsd, Legacy and Modern use this default, so for them a message without a priority
			// fails.
			return qurtn.pzsqc(ref data, message);
		}

		/// <summary>
		/// Loads the syslog message text.
		/// </summary>
		protected virtual void ParseText(pwmph<byte> data, Encoding encoding, SyslogMessage message)
		{
			message.Text = encoding.GetString(data.cmhcv, data.ypqnz, data.hfiem);
		}

		private static int FindByte(pwmph<byte> data, int start, byte value)
		{
			// The result is relative to the segment start. When the byte is absent, IndexOf's -1
			// minus the offset is still negative, so callers test for < 0.
			if (data.ypqnz + start >= data.cmhcv.Length)
			{
				return -1;
			}
			return Array.IndexOf(data.cmhcv, value, data.ypqnz + start, data.hfiem - start) - data.ypqnz;
		}

		private static string ReadAscii(pwmph<byte> data, int start, int end)
		{
			return EncodingTools.ASCII.GetString(data.cmhcv, data.ypqnz + start, end - start);
		}

		private static string ReadNilable(pwmph<byte> data, int start, int end)
		{
			// A lone "-" is the nil value and becomes null.
			string text = ReadAscii(data, start, end);
			if (!(text == "-"))
			{
				return text;
			}
			return null;
		}
	}
}
