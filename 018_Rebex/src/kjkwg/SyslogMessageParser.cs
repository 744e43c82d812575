/*
 * Parses the bytes of one syslog message into a SyslogMessage in three steps. TryParse reads the
 * priority, then a format-specific header, then decodes the rest as text. Each format is a
 * singleton subclass returned by GetParser; they differ in the header step and, for the modern
 * format, in text decoding. The auto-detect parser tries the modern, BSD and legacy headers in
 * turn. A failed attempt returns before reassigning data, so the next attempt sees the same bytes.
 * The winning format is recorded in rymxj, so the text step can dispatch to the same parser.
 */
using System;
using System.Text;

namespace kjkwg {
	internal abstract class SyslogMessageParser {
		private const byte Space = 32;
		private const byte Colon = 58;
		private const byte OpenBracket = 91;
		private const byte CloseBracket = 93;

		protected abstract bool ParseHeader(ref flxig<byte> data, Rebex.Net.SyslogMessage message);

		/// <summary>
		/// Throws InvalidOperationException for any value other than the five handled formats.
		/// </summary>
		public static SyslogMessageParser GetParser(Rebex.Net.SyslogMessageFormat format) {
			return format switch {
				Rebex.Net.SyslogMessageFormat.AutoDetect => SyslogMessageParser.AutoDetectParser.Instance,
				Rebex.Net.SyslogMessageFormat.Modern => SyslogMessageParser.ModernParser.Instance,
				Rebex.Net.SyslogMessageFormat.Bsd => SyslogMessageParser.BsdParser.Instance,
				Rebex.Net.SyslogMessageFormat.Legacy => SyslogMessageParser.LegacyParser.Instance,
				Rebex.Net.SyslogMessageFormat.Plain => SyslogMessageParser.PlainParser.Instance,
				_ => throw new InvalidOperationException("Invalid syslog message format."),
			};
		}

		public bool TryParse(flxig<byte> data, Encoding encoding, out Rebex.Net.SyslogMessage message) {
			// When oswvl is set, no message is created and the out parameter is null.
			if (data.oswvl) {
				message = null;
				return false;
			}
			// Facility and severity start undefined, and stay so when a parser skips the priority.
			message = new Rebex.Net.SyslogMessage(Rebex.Net.SyslogFacility.Undefined, Rebex.Net.SyslogSeverity.Undefined);
			// A false return still leaves the partly filled message in the out parameter.
			if (!ParsePriority(ref data, message)) {
				return false;
			}
			if (!ParseHeader(ref data, message)) {
				return false;
			}
			// Falls back to SyslogMessage.basln when no encoding is given.
			ParseText(data, encoding ?? Rebex.Net.SyslogMessage.basln, message);
			return true;
		}

		protected virtual bool ParsePriority(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
			return SyslogPriorityParser.TryParsePriority(ref data, message);
		}

		protected virtual void ParseText(flxig<byte> data, Encoding encoding, Rebex.Net.SyslogMessage message) {
			message.Text = encoding.GetString(data.guxop, data.rowoj, data.mrvog);
		}

		/// <summary>
		/// Returns a position relative to rowoj, or a negative number when the byte is absent. A
		/// miss from Array.IndexOf gives -1 - rowoj, so callers test for &lt; 0 rather than == -1.
		/// A start at or past the array end returns -1 without searching.
		/// </summary>
		private static int IndexOf(flxig<byte> data, int start, byte value) {
			if (data.rowoj + start >= data.guxop.Length) {
				return -1;
			}
			return Array.IndexOf<byte>(data.guxop, value, data.rowoj + start, data.mrvog - start) - data.rowoj;
		}

		private static string GetAscii(flxig<byte> data, int start, int end) {
			return Rebex.EncodingTools.ASCII.GetString(data.guxop, data.rowoj + start, end - start);
		}

		private static string GetOptionalAscii(flxig<byte> data, int start, int end) {
			string text = SyslogMessageParser.GetAscii(data, start, end);
			// A lone "-" is the modern format's nil value and becomes null.
			if (!(text == "-"))
			{
				return text;
			}
			return null;
		}

		private class AutoDetectParser : SyslogMessageParser {
			protected override bool ParsePriority(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
				// A message without a valid priority is still accepted, and is treated as plain
				// text.
				if (!SyslogPriorityParser.TryParsePriority(ref data, message)) {
					message.rymxj = Rebex.Net.SyslogMessageFormat.Plain;
				}
				return true;
			}

			protected override bool ParseHeader(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
				// Plain was set above when no priority was found, so the whole remaining input is
				// kept as text.
				if (message.rymxj != Rebex.Net.SyslogMessageFormat.AutoDetect) {
					return SyslogMessageParser.GetParser(message.rymxj).ParseHeader(ref data, message);
				}
				// Legacy accepts anything, so it is the last fallback after the modern and BSD
				// attempts.
				if (SyslogMessageParser.ModernParser.Instance.ParseHeader(ref data, message)) {
					return true;
				}
				if (SyslogMessageParser.BsdParser.Instance.ParseHeader(ref data, message)) {
					return true;
				}
				return SyslogMessageParser.LegacyParser.Instance.ParseHeader(ref data, message);
			}

			protected override void ParseText(flxig<byte> data, Encoding encoding, Rebex.Net.SyslogMessage message) {
				// Every successful header parse shown here sets rymxj. This throw only guards
				// against a header that succeeds without choosing a format.
				if (message.rymxj == Rebex.Net.SyslogMessageFormat.AutoDetect) {
					throw new InvalidOperationException("Message format cannot be determined.");
				}
				SyslogMessageParser.GetParser(message.rymxj).ParseText(data, encoding, message);
			}

			public static readonly SyslogMessageParser.AutoDetectParser Instance = new SyslogMessageParser.AutoDetectParser();
		}

		private class BsdParser : SyslogMessageParser {
			protected override bool ParseHeader(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
				// Sixteen bytes cover the fixed "Mmm dd hh:mm:ss" timestamp plus the space after
				// it, as in "Oct 11 22:14:15 ".
				if (data.mrvog < 16) {
					return false;
				}
				// These are the fixed separator positions of that timestamp. Invalid field values
				// only leave Timestamp null; they do not reject the header.
				if (data[3] != Space || data[6] != Space || data[9] != Colon || data[12] != Colon) {
					return false;
				}
				message.Timestamp = ParseTimestamp(data);
				// Searching from position 15 finds the space that ends the timestamp. The next
				// space ends the hostname.
				int timestampEnd = SyslogMessageParser.IndexOf(data, 15, Space);
				if (timestampEnd < 0) {
					return false;
				}
				int hostnameEnd = SyslogMessageParser.IndexOf(data, timestampEnd + 1, Space);
				if (hostnameEnd < 0) {
					return false;
				}
				message.Hostname = SyslogMessageParser.GetAscii(data, timestampEnd + 1, hostnameEnd);
				int tagStart = hostnameEnd + 1;
				int spaceIndex = SyslogMessageParser.IndexOf(data, tagStart, Space);
				int colonIndex = SyslogMessageParser.IndexOf(data, tagStart, Colon);
				// Here no colon appears anywhere after the hostname, body included. Only an
				// "app[pid]" tag ending before the first space is taken, as in "cron[42] msg";
				// otherwise the tag stays in the text.
				if (colonIndex < 0) {
					int openIndex = SyslogMessageParser.IndexOf(data, tagStart, OpenBracket);
					int closeIndex = SyslogMessageParser.IndexOf(data, tagStart, CloseBracket);
					if (openIndex > 0 && openIndex < closeIndex && (closeIndex < spaceIndex || spaceIndex < 0)) {
						message.ApplicationName = SyslogMessageParser.GetAscii(data, tagStart, openIndex);
						message.ProcessId = SyslogMessageParser.GetAscii(data, openIndex + 1, closeIndex);
						// One space directly after the closing bracket is skipped as well.
						data = ((closeIndex + 1 == spaceIndex) ? data.qimnt(spaceIndex + 1) : data.qimnt(closeIndex + 1));
					} else {
						data = data.qimnt(tagStart);
					}
				}
				else if (tagStart == colonIndex) {
					// The colon sits right at the tag start, so the tag is empty. The colon and
					// one following space are dropped.
					data = ((colonIndex + 1 == spaceIndex) ? data.qimnt(spaceIndex + 1) : data.qimnt(colonIndex + 1));
				}
				else {
					int openIndex = SyslogMessageParser.IndexOf(data, tagStart, OpenBracket);
					int closeIndex = SyslogMessageParser.IndexOf(data, tagStart, CloseBracket);
					// The colon must come before the first space. "sshd[123]: msg" gives app
					// "sshd", pid "123" and text "msg". Without "[", the app name is everything
					// before the colon. "hello world: x" fails the check and keeps all of its
					// text.
					if (openIndex <= closeIndex && closeIndex <= colonIndex && (colonIndex < spaceIndex || spaceIndex < 0)) {
						if (openIndex < 0) {
							message.ApplicationName = SyslogMessageParser.GetAscii(data, tagStart, colonIndex);
						}
						else {
							message.ApplicationName = SyslogMessageParser.GetAscii(data, tagStart, openIndex);
							message.ProcessId = SyslogMessageParser.GetAscii(data, openIndex + 1, closeIndex);
						}
						data = ((colonIndex + 1 == spaceIndex) ? data.qimnt(spaceIndex + 1) : data.qimnt(colonIndex + 1));
					} else {
						data = data.qimnt(tagStart);
					}
				}
				// The format is marked BSD even when no tag was recognised.
				message.rymxj = Rebex.Net.SyslogMessageFormat.Bsd;
				return true;
			}

			private static DateTime? ParseTimestamp(flxig<byte> data) {
				// Month names match case-insensitively. An unknown name makes IndexOf return -1,
				// so month becomes 0 and fails the range check.
				int month = Array.IndexOf<string>(MonthNames, SyslogMessageParser.GetAscii(data, 0, 3).ToUpperInvariant()) + 1;
				int day = ParseTwoDigits(data, 4);
				int hour = ParseTwoDigits(data, 7);
				int minute = ParseTwoDigits(data, 10);
				int second = ParseTwoDigits(data, 13);
				if (month < 1 || month > 12 || day < 1 || day > 31 || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59) {
					return null;
				}
				try {
					// BSD timestamps carry no year, so the current local year is used. A date such
					// as Feb 29 in a non-leap year throws here and yields null.
					return new DateTime(DateTime.Now.Year, month, day, hour, minute, second, DateTimeKind.Local);
				} catch {
					return null;
				}
			}

			private static int ParseTwoDigits(flxig<byte> data, int index) {
				char first = (char)data[index];
				char second = (char)data[index + 1];
				// A space is accepted as the tens digit, so " 5" and "05" both read as 5.
				if (first != ' ' && !char.IsDigit(first)) {
					return -1;
				}
				if (!char.IsDigit(second)) {
					return -1;
				}
				// Subtracting 48, the code of '0', turns an ASCII digit into its value.
				int tens = ((first == ' ') ? 0 : (first - 48));
				return 10 * tens + (second - 48);
			}

			public static readonly SyslogMessageParser.BsdParser Instance = new SyslogMessageParser.BsdParser();

			private static readonly string[] MonthNames = new string[12]
			{
				"JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT",
				"NOV", "DEC"
			};
		}

		private class LegacyParser : SyslogMessageParser {
			protected override bool ParseHeader(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
				message.rymxj = Rebex.Net.SyslogMessageFormat.Legacy;
				return true;
			}

			public static readonly SyslogMessageParser.LegacyParser Instance = new SyslogMessageParser.LegacyParser();
		}

		private class ModernParser : SyslogMessageParser {
			protected override bool ParseHeader(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
				// The header must start with version "1" and a space. The byte constants in this
				// method are ASCII codes: 49 '1', 45 '-', 84 'T', 58 ':', 46 '.', 90 'Z', 43 '+'.
				if (data.mrvog < 3) {
					return false;
				}
				if (data[0] != 49 || data[1] != Space) {
					return false;
				}
				int timestampEnd = SyslogMessageParser.IndexOf(data, 2, Space);
				if (timestampEnd < 0) {
					return false;
				}
				// A one-byte timestamp must be the nil "-", and it leaves Timestamp unset.
				if (timestampEnd == 3) {
					if (data[2] != 45) {
						return false;
					}
				}
				else {
					// A longer timestamp spans positions 2 to timestampEnd-1 and needs at least
					// the 19 characters of "YYYY-MM-DDTHH:MM:SS". Its '-', '-', 'T', ':' and ':'
					// must sit at fixed places, as in "2003-10-11T22:14:15.003Z".
					if (timestampEnd < 21 || data[6] != 45 || data[9] != 45 || data[12] != 84 || data[15] != 58 || data[18] != 58) {
						return false;
					}
					message.Timestamp = ParseTimestamp(data, 2, timestampEnd - 2);
				}
				// Hostname, app name, process id, message id and structured data each end at the
				// next space. Any missing space rejects the header.
				int hostnameEnd = SyslogMessageParser.IndexOf(data, timestampEnd + 1, Space);
				if (hostnameEnd < 0) {
					return false;
				}
				int applicationEnd = SyslogMessageParser.IndexOf(data, hostnameEnd + 1, Space);
				if (applicationEnd < 0) {
					return false;
				}
				int processEnd = SyslogMessageParser.IndexOf(data, applicationEnd + 1, Space);
				if (processEnd < 0) {
					return false;
				}
				int messageIdEnd = SyslogMessageParser.IndexOf(data, processEnd + 1, Space);
				if (messageIdEnd < 0) {
					return false;
				}
				int structuredDataEnd = SyslogMessageParser.IndexOf(data, messageIdEnd + 1, Space);
				if (structuredDataEnd < 0) {
					return false;
				}
				message.Hostname = SyslogMessageParser.GetOptionalAscii(data, timestampEnd + 1, hostnameEnd);
				message.ApplicationName = SyslogMessageParser.GetOptionalAscii(data, hostnameEnd + 1, applicationEnd);
				message.ProcessId = SyslogMessageParser.GetOptionalAscii(data, applicationEnd + 1, processEnd);
				message.MessageId = SyslogMessageParser.GetOptionalAscii(data, processEnd + 1, messageIdEnd);
				// When structured data is the nil "-", the text starts after it. Otherwise the
				// text starts at the structured data, which then stays part of Text.
				data = ((messageIdEnd + 2 == structuredDataEnd && data[messageIdEnd + 1] == 45) ? data.qimnt(structuredDataEnd + 1) : data.qimnt(messageIdEnd + 1));
				message.rymxj = Rebex.Net.SyslogMessageFormat.Modern;
				return true;
			}

			protected override void ParseText(flxig<byte> data, Encoding encoding, Rebex.Net.SyslogMessage message) {
				// If the jcdcl byte sequence occurs, only the bytes after it are decoded, as
				// UTF-8, whatever encoding was given. Bytes before it are dropped.
				int bomIndex = icuxr.wsvgu(data.guxop, Rebex.Net.SyslogMessage.jcdcl, data.rowoj, data.mrvog);
				if (bomIndex >= 0) {
					int textStart = bomIndex + Rebex.Net.SyslogMessage.jcdcl.Length;
					message.Text = Rebex.EncodingTools.UTF8.GetString(data.guxop, textStart, data.rowoj + data.mrvog - textStart);
				}
				else {
					message.Text = encoding.GetString(data.guxop, data.rowoj, data.mrvog);
				}
			}

			private static DateTime? ParseTimestamp(flxig<byte> data, int offset, int length) {
				// Nineteen is the length of the date and time without fraction or zone.
				if (length < 19) {
					return null;
				}
				int year = ParseNumber(data, offset, 4);
				int month = ParseNumber(data, offset + 5, 2);
				int day = ParseNumber(data, offset + 8, 2);
				int hour = ParseNumber(data, offset + 11, 2);
				int minute = ParseNumber(data, offset + 14, 2);
				int second = ParseNumber(data, offset + 17, 2);
				int ticks = 0;
				int offsetMinutes = 0;
				if (year < 1 || month < 1 || month > 12 || day < 1 || day > 31 || hour < 0 || hour > 23 || minute < 0 || minute > 59 || second < 0 || second > 59) {
					return null;
				}
				offset += 19;
				length -= 19;
				// A '.' starts a fraction. At most seven digits are kept, matching the
				// 100-nanosecond ticks of DateTime.
				if (length > 0 && data[offset] == 46) {
					offset++;
					length--;
					ticks = ParseFraction(data, ref offset, out var digitCount, 7);
					if (digitCount == 0) {
						return null;
					}
					length -= digitCount;
				}
				// Whatever remains must be exactly "Z" or a "+hh:mm" or "-hh:mm" offset. A missing
				// zone is read as UTC.
				if (length > 0) {
					if (data[offset] == 90) {
						if (length != 1) {
							return null;
						}
					}
					else if (data[offset] == 43 || data[offset] == 45) {
						if (length != 6 || data[offset + 3] != 58) {
							return null;
						}
						int zoneHours = ParseNumber(data, offset + 1, 2);
						int zoneMinutes = ParseNumber(data, offset + 4, 2);
						if (zoneHours < 0 || zoneHours > 23 || zoneMinutes < 0 || zoneMinutes > 59) {
							return null;
						}
						offsetMinutes = 60 * zoneHours + zoneMinutes;
						// The offset is subtracted to reach UTC, so "10:00+02:00" becomes 08:00
						// UTC before ToLocalTime.
						if (data[offset] == 43) {
							offsetMinutes = -offsetMinutes;
						}
					}
					else {
						return null;
					}
				}
				return CreateTimestamp(year, month, day, hour, minute, second, ticks, offsetMinutes);
			}

			/// <summary>
			/// The DateTime constructor throws for an impossible date such as Feb 30; such a date
			/// yields null.
			/// </summary>
			private static DateTime? CreateTimestamp(int year, int month, int day, int hour, int minute, int second, int ticks, int offsetMinutes) {
				try {
					DateTime dateTime = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
					dateTime = dateTime.AddTicks(ticks);
					dateTime = dateTime.AddMinutes(offsetMinutes);
					return dateTime.ToLocalTime();
				} catch (ArgumentOutOfRangeException) {
					return null;
				}
			}

			/// <summary>
			/// Returns -1 at the first non-digit, which every caller's range check rejects.
			/// </summary>
			private static int ParseNumber(flxig<byte> data, int index, int digits) {
				int value = 0;
				for (int i = 0; i < digits; i++) {
					char c = (char)data[index++];
					if (!char.IsDigit(c)) {
						return -1;
					}
					value = 10 * value + (c - 48);
				}
				return value;
			}

			/// <summary>
			/// Reads every digit, keeps the first maxDigits and pads with zeros. ".003" gives 3,
			/// padded to 30000 ticks, which is 3 ms. Digits beyond maxDigits are counted in
			/// digitCount but ignored.
			/// </summary>
			private static int ParseFraction(flxig<byte> data, ref int index, out int digitCount, int maxDigits) {
				digitCount = 0;
				int value = 0;
				while (char.IsDigit((char)data[index])) {
					if (maxDigits-- > 0) {
						value = 10 * value + (data[index] - 48);
					}
					digitCount++;
					index++;
				}
				while (maxDigits-- > 0) {
					value *= 10;
				}
				return value;
			}

			public static readonly SyslogMessageParser.ModernParser Instance = new SyslogMessageParser.ModernParser();
		}

		private class PlainParser : SyslogMessageParser {
			/// <summary>
			/// Any "&lt;n&gt;" prefix is left unread and becomes part of the text.
			/// </summary>
			protected override bool ParsePriority(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
				return true;
			}

			protected override bool ParseHeader(ref flxig<byte> data, Rebex.Net.SyslogMessage message) {
				message.rymxj = Rebex.Net.SyslogMessageFormat.Plain;
				return true;
			}

			public static readonly SyslogMessageParser.PlainParser Instance = new SyslogMessageParser.PlainParser();
		}
	}
}
