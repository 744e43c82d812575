/*
 * Turns one line of an FTP directory listing into an FtpItem, or returns null when the line is not
 * an entry. ParseListingLine is the entry point: MLSD lines go straight to ParseMlsdItem, and
 * every other line is trimmed and offered to a fixed chain of parsers (ParseEplfLine,
 * ParseUnixLine, ParseVmsLine, ParseDosLine, ParseOs2Line, ParseMvsLine, ParseTandemLine,
 * ParseMailboxLine, ParseAs400Line, ParseBareName), where the first non-null result wins. The
 * parsers share no state. They split the line with NextToken, convert fields with ParseLong,
 * ParseInt, ParseMonth and GuessYear, and build results through CreateItem, whose null on an empty
 * name sends the line on to the next parser.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Rebex.Net;

namespace FtpBridge
{
	internal static class FtpListingParser
	{
		/// <summary>
		/// Supplies a year for listing dates that show only a month and a day. It places that
		/// month/day in last year and keeps last year only if that moment is less than 350 days
		/// before now; otherwise it returns the current year. Example: today is the 10th and the
		/// entry says the 20th of next month, which was about 325 days ago last year, so last year
		/// is chosen. The 20th of this month was about 355 days ago, so it gets the current year.
		/// Entries up to roughly two weeks ahead of today therefore stay in this year.
		/// </summary>
		private static int GuessYear(int month, int day)
		{
			int result;
			try
			{
				int previousYear = DateTime.Now.Year - 1;
				TimeSpan elapsed = DateTime.Now - new DateTime(previousYear, month, day);
				if (elapsed.TotalDays < 350.0)
				{
					result = previousYear;
				}
				else
				{
					result = previousYear + 1;
				}
			}
			catch
			{
				// Reached when the month/day cannot exist in last year, such as day 29 of month 2
				// in a non-leap year or day 31 of a 30-day month.
				result = DateTime.Now.Year;
			}
			return result;
		}

		/// <summary>
		/// Returns -1 as its failure value, which callers test with "&lt; 0" or "&gt;= 0". Null,
		/// any non-digit (so signs and spaces too), empty text and values past long.MaxValue all
		/// give -1. CreateItem later turns a leftover -1 size into 0.
		/// </summary>
		private static long ParseLong(string text)
		{
			if (text == null)
			{
				return -1L;
			}
			foreach (char c in text)
			{
				if (!char.IsDigit(c))
				{
					return -1L;
				}
			}
			long result;
			try
			{
				result = long.Parse(text);
			}
			catch
			{
				result = -1L;
			}
			return result;
		}

		/// <summary>
		/// Drops the first two characters, the "0x" prefix the only caller has already checked, and
		/// reads the rest as hexadecimal in the invariant culture. For example, "0x400" gives 1024,
		/// and anything unparsable or above uint.MaxValue gives defaultValue.
		/// </summary>
		private static uint ParseHex(string text, uint defaultValue)
		{
			uint result;
			if (!uint.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result))
			{
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// Empty text returns true, since no character fails the test; ParseInt relies on int.Parse
		/// to reject that case.
		/// </summary>
		private static bool IsDigits(string text)
		{
			if (text == null)
			{
				return false;
			}
			foreach (char c in text)
			{
				if (!char.IsDigit(c))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Uses the same -1 failure value as ParseLong for null, non-digit, empty or overflowing
		/// text. That -1 later fails a "&gt; 0" check or makes a DateTime constructor throw.
		/// </summary>
		private static int ParseInt(string text)
		{
			if (!FtpListingParser.IsDigits(text))
			{
				return -1;
			}
			int result;
			try
			{
				result = int.Parse(text);
			}
			catch
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Only three-character tokens are tried. They are lower-cased with the current culture and
		/// looked up in MonthNames, giving 1–12, or 0 for no match. "okt" sits at index 21, and 21
		/// % 12 + 1 = 10; "mei" at index 52 gives 5. The first matching index wins, so a name
		/// listed twice yields the month of its earlier slot.
		/// </summary>
		private static int ParseMonth(string text)
		{
			if (text.Length == 3)
			{
				text = text.ToLower();
				for (int i = 0; i < FtpListingParser.MonthNames.Length; i++)
				{
					if (text == FtpListingParser.MonthNames[i])
					{
						return i % 12 + 1;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns the next run of characters that are neither space nor tab, starting at position,
		/// and leaves position on the delimiter after it or at line.Length. When nothing is left,
		/// even if only whitespace remains, it returns null and sets position to -1, so every later
		/// call also returns null. For "a  bc" the calls give "a" (position 1), "bc" (position 5),
		/// then null (position -1).
		/// </summary>
		private static string NextToken(string line, ref int position)
		{
			if (position < 0 || position > line.Length)
			{
				position = -1;
				return null;
			}
			if (position == line.Length)
			{
				position = -1;
				return null;
			}
			// Leading blanks are skipped; reaching the end here means only whitespace was left.
			while (line[position] == ' ' || line[position] == '\t')
			{
				position++;
				if (position == line.Length)
				{
					position = -1;
					return null;
				}
			}
			int start = position;
			while (line[position] != ' ' && line[position] != '\t')
			{
				position++;
				if (position == line.Length)
				{
					break;
				}
			}
			return line.Substring(start, position - start);
		}

		/// <summary>
		/// Reads "+fact,fact,...&lt;tab&gt;name". Each comma closes a fact that began after the
		/// previous comma, and the fact's first character picks its meaning: '/' directory, 'r'
		/// file, 's' size, 'm' modification time; any other character is ignored. A line without a
		/// tab yields null, an empty name yields null through CreateItem, and a last fact with no
		/// comma before the tab is not read.
		/// </summary>
		private static FtpItem ParseEplfLine(string line)
		{
			if (line[0] != '+')
			{
				return null;
			}
			FtpItemType type = FtpItemType.File;
			long size = 0L;
			DateTime? modified = null;
			int factStart = 1;
			for (int i = 1; i < line.Length; i++)
			{
				if (line[i] == '\t')
				{
					string fileName = line.Substring(i + 1, line.Length - i - 1);
					return FtpListingParser.CreateItem(Marker.Distance, fileName, size, type, modified, null);
				}
				if (line[i] == ',')
				{
					switch (line[factStart])
					{
					case '/':
						type = FtpItemType.Directory;
						break;
					case 'r':
						type = FtpItemType.File;
						break;
					case 's':
						size = FtpListingParser.ParseLong(line.Substring(factStart + 1, i - factStart - 1));
						break;
					case 'm':
						try
						{
							// The value counts seconds since the Unix epoch. Adding 62135596800,
							// the seconds from DateTime's year-1 origin to that epoch (719162 days
							// × 86400), and multiplying by 10^7 gives DateTime ticks. ToLocalTime
							// treats the unspecified kind as UTC, and an unparsable value leaves
							// the time null.
							long ticks = long.Parse(line.Substring(factStart + 1, i - factStart - 1));
							long epochSeconds = 62135596800L;
							ticks = (ticks + epochSeconds) * 10000000L;
							modified = new DateTime?(new DateTime(ticks).ToLocalTime());
						}
						catch
						{
						}
						break;
					}
					factStart = i + 1;
				}
			}
			return null;
		}

		/// <summary>
		/// Reads an MLSD timestamp in the fixed form yyyyMMddHHmmss with the invariant culture.
		/// Everything from the first dot on is removed before that exact parse, so the remaining
		/// core must be exactly fourteen digits. The result has unspecified kind, which ToLocalTime
		/// treats as UTC, the zone MLSD times use. A core that does not match gives null.
		/// </summary>
		private static DateTime? ParseMlsdTime(string text)
		{
			int dotIndex = text.IndexOf('.');
			double milliseconds = 0.0;
			if (dotIndex >= 0)
			{
				string fraction = text.Substring(dotIndex);
				try
				{
					milliseconds = double.Parse(fraction, NumberStyles.None, CultureInfo.InvariantCulture);
					milliseconds *= 1000.0;
				}
				catch (FormatException)
				{
				}
				text = text.Substring(0, dotIndex);
			}
			DateTime? result;
			try
			{
				DateTime dateTime = DateTime.ParseExact(text, "yyyyMMddHHmmss", CultureInfo.InvariantCulture).ToLocalTime();
				if (milliseconds != 0.0)
				{
					dateTime = dateTime.AddMilliseconds(milliseconds);
				}
				result = new DateTime?(dateTime);
			}
			catch (FormatException)
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// The usual split is at the first "; ", so "type=file;size=5; a b.txt" gives facts
		/// "type=file;size=5" and name "a b.txt", keeping spaces inside the name. Without that
		/// separator the first space splits the line and a ';' is appended to the facts, so
		/// "type=dir x" gives "type=dir;" and "x". Returns null when the line has no space at all
		/// or the name is "." or "..".
		/// </summary>
		private static string SplitMlsdFacts(string line, out string name)
		{
			name = null;
			string facts;
			int separatorIndex = line.IndexOf("; ", StringComparison.Ordinal);
			if (separatorIndex == -1)
			{
				separatorIndex = line.IndexOf(' ');
				if (separatorIndex == -1)
				{
					return null;
				}
				facts = line.Substring(0, separatorIndex) + ";";
				name = line.Substring(separatorIndex + 1, line.Length - separatorIndex - 1);
			}
			else
			{
				facts = line.Substring(0, separatorIndex);
				name = line.Substring(separatorIndex + 2, line.Length - separatorIndex - 2);
			}
			if (name == "." || name == "..")
			{
				return null;
			}
			return facts;
		}

		/// <summary>
		/// Walks the facts as key=value pairs split by ';', with keys compared case-insensitively.
		/// A later duplicate key overwrites an earlier one, and unknown keys are skipped. If no '='
		/// remains after the current position, the whole line is rejected. The type fact decides
		/// whether the entry is kept: "file" and "dir" pass, "cdir" passes only when
		/// includeCurrentDirectory is true, and any other value returns null.
		/// </summary>
		internal static FtpItem ParseMlsdItem(string line, bool includeCurrentDirectory)
		{
			string name;
			string facts = FtpListingParser.SplitMlsdFacts(line, out name);
			if (facts == null)
			{
				return null;
			}
			long size = 0L;
			FtpItemType type = FtpItemType.File;
			DateTime? modified = null;
			DateTime? created = null;
			uint windowsAttributes = 0U;
			FtpItemPermissions? permissions = null;
			string owner = null;
			string group = null;
			int position = 0;
			while (position < facts.Length)
			{
				int equalsIndex = facts.IndexOf('=', position);
				if (equalsIndex < 0)
				{
					return null;
				}
				// A fact with no closing ';' runs to the end of the facts. This is how the last
				// fact is read when the "; " split removed the trailing ';'.
				int endIndex = facts.IndexOf(';', equalsIndex);
				if (endIndex < 0)
				{
					endIndex = facts.Length;
				}
				string key = facts.Substring(position, equalsIndex - position).ToLower(CultureInfo.InvariantCulture);
				string value = facts.Substring(equalsIndex + 1, endIndex - equalsIndex - 1);
				// Moves past the ';'; after the last fact, position reaches or passes facts.Length
				// and the loop ends.
				position = endIndex + 1;
				switch (key)
				{
				case "size":
					size = FtpListingParser.ParseLong(value);
					break;
				case "type":
					switch (value.ToLower(CultureInfo.InvariantCulture))
					{
					case "file":
						type = FtpItemType.File;
						break;
					case "dir":
						type = FtpItemType.Directory;
						break;
					case "cdir":
						if (!includeCurrentDirectory)
						{
							return null;
						}
						type = FtpItemType.Directory;
						break;
					default:
						return null;
					}
					break;
				case "modify":
					modified = FtpListingParser.ParseMlsdTime(value);
					break;
				case "create":
					created = FtpListingParser.ParseMlsdTime(value);
					break;
				case "unix.owner":
					owner = value;
					break;
				case "unix.group":
					group = value;
					break;
				// Only an octal mode with a leading zero and two to four digits is taken. "0755"
				// parses in base 8 to 493 and is cast straight to FtpItemPermissions; any other
				// form leaves permissions null.
				case "unix.mode":
					if (!value.StartsWith("0"))
					{
						break;
					}
					if (value.Length < 2 || value.Length > 4 || !FtpListingParser.IsDigits(value))
					{
						break;
					}
					permissions = new FtpItemPermissions?((FtpItemPermissions)Convert.ToInt32(value, 8));
					break;
				case "win32.ea":
					if (value.StartsWith("0x") && value.Length >= 3)
					{
						windowsAttributes = FtpListingParser.ParseHex(value, 0U);
					}
					break;
				}
			}
			// Only bit 1024 (0x400) of the attribute value is read, and it sets the hidden flag.
			bool isHidden = (windowsAttributes & 1024U) != 0U;
			return FtpListingParser.CreateItem(Marker.Table, name, size, type, isHidden, modified, created, null, permissions, owner, group);
		}

		/// <summary>
		/// Returns just the type fact, lower-cased and trimmed, using the same split and scan as
		/// ParseMlsdItem. "pdir" and "cdir" give null, any "os." type is reported as "file", and
		/// every other value is returned as it is. It also returns null for "." or ".." names,
		/// lines with no separator, a scan that runs out of '=', or a line with no type fact.
		/// </summary>
		internal static string ExtractMlsdType(string line)
		{
			string name;
			string facts = FtpListingParser.SplitMlsdFacts(line, out name);
			if (facts == null)
			{
				return null;
			}
			int position = 0;
			while (position < facts.Length)
			{
				int equalsIndex = facts.IndexOf('=', position);
				if (equalsIndex < 0)
				{
					return null;
				}
				int endIndex = facts.IndexOf(';', equalsIndex);
				if (endIndex < 0)
				{
					endIndex = facts.Length;
				}
				string key = facts.Substring(position, equalsIndex - position).ToLower(CultureInfo.InvariantCulture);
				string value = facts.Substring(equalsIndex + 1, endIndex - equalsIndex - 1);
				position = endIndex + 1;
				if (key == "type")
				{
					string typeName = value.ToLower(CultureInfo.InvariantCulture).Trim();
					if (typeName == "pdir" || typeName == "cdir")
					{
						return null;
					}
					if (typeName.StartsWith("os.", StringComparison.Ordinal))
					{
						return "file";
					}
					return typeName;
				}
			}
			return null;
		}

		/// <summary>
		/// The first character must be one of -bcdlpsI and also sets the type: 'd' directory, 'l'
		/// symlink, anything else file. The number of columns between the permissions and the month
		/// varies, so tokens are stored in fields and four indices track the last four slots before
		/// the date. Size, owner and group are then chosen by which slots hold numbers.
		/// </summary>
		private static FtpItem ParseUnixLine(string line)
		{
			if ("-bcdlpsI".IndexOf(line[0]) < 0)
			{
				return null;
			}
			int position = 0;
			// Removes each ESC '[' … 'm' sequence, such as terminal colour codes, before
			// tokenising, searching again from the start after each removal. An escape with no
			// closing 'm' rejects the line.
			while ((position = line.IndexOf(FtpListingParser.AnsiEscapePrefix, StringComparison.Ordinal)) >= 0)
			{
				int escapeEnd = line.IndexOf('m', position);
				if (escapeEnd < 0)
				{
					return null;
				}
				line = line.Substring(0, position) + line.Substring(escapeEnd + 1);
			}
			position = 0;
			long size = 0L;
			int year = 0;
			int month = 0;
			int day = 0;
			int hour = 0;
			int minute = 0;
			FtpItemType type;
			switch (line[0])
			{
			case 'd':
				type = FtpItemType.Directory;
				break;
			case 'l':
				type = FtpItemType.Symlink;
				break;
			default:
				type = FtpItemType.File;
				break;
			}
			string owner = null;
			string group = null;
			string token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			FtpItemPermissions permissions = FtpItemPermissions.None;
			// Only a ten-character mode string sets permissions. Characters 1 to 9 are read in
			// order, and each one that is not '-' sets the current flag, which starts at OwnerRead
			// and moves one bit lower per character. "-rwxr-x---" sets the flags for positions 1,
			// 2, 3, 4 and 6; any other length leaves None.
			if (token.Length == 10)
			{
				FtpItemPermissions flag = FtpItemPermissions.OwnerRead;
				for (int i = 1; i < 10; i++)
				{
					if (token[i] != '-')
					{
						permissions |= flag;
					}
					flag = (FtpItemPermissions)((int)flag >> 1);
				}
			}
			token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			// Four null slots make indices 0–3 valid from the start. The second token normally
			// goes to slot 2 and the next one to slot 3.
			IList<string> fields = new List<string>();
			fields.Add(null);
			fields.Add(null);
			fields.Add(null);
			fields.Add(null);
			int ownerIndex = 0;
			int groupIndex = 1;
			int sizeIndex = 2;
			int lastIndex = 3;
			// After "folder", the next token is consumed and not stored, so slots 2 and 3 stay
			// null.
			if (token == "folder")
			{
				token = FtpListingParser.NextToken(line, ref position);
				if (token == null)
				{
					return null;
				}
			}
			else
			{
				fields[sizeIndex] = token;
				fields[lastIndex] = FtpListingParser.NextToken(line, ref position);
			}
			// Reads tokens until one is a month name. Each non-month token is appended, and all
			// four indices move one slot on. For "-rw-r--r-- 1 user group 1234 Mar 10 12:00 f",
			// slots 2–5 end up holding 1, user, group and 1234, with owner 2, group 3, size 4 and
			// last 5. Running out of tokens first rejects the line.
			for (;;)
			{
				token = FtpListingParser.NextToken(line, ref position);
				if (token == null)
				{
					return null;
				}
				month = FtpListingParser.ParseMonth(token);
				if (month != 0)
				{
					break;
				}
				ownerIndex = groupIndex;
				groupIndex = sizeIndex;
				sizeIndex = lastIndex;
				lastIndex++;
				fields.Add(token);
			}
			string timeToken = FtpListingParser.NextToken(line, ref position);
			if (timeToken == null)
			{
				return null;
			}
			// A token of at most two characters after the month is the day, and the time or year
			// follows it. The indices then shift once more onto a new null slot, so in the trace
			// above owner 3 is user, group 4 is group and size 5 is 1234. A longer token means the
			// day came before the month, so the day is the last stored slot.
			if (timeToken.Length <= 2)
			{
				day = FtpListingParser.ParseInt(timeToken);
				timeToken = FtpListingParser.NextToken(line, ref position);
				if (timeToken == null)
				{
					return null;
				}
				ownerIndex = groupIndex;
				groupIndex = sizeIndex;
				sizeIndex = lastIndex;
				lastIndex++;
				fields.Add(null);
			}
			else
			{
				day = FtpListingParser.ParseInt(fields[lastIndex]);
			}
			// A day of zero or a failed parse (-1) rejects the line; the fallback below only
			// repairs days too large for the month.
			if (day <= 0)
			{
				return null;
			}
			// A group slot ending in ',' marks a device entry whose numbers are not a size. For
			// "crw-r--r-- 1 root tty 4, 1 Mar 10 12:00 tty1" the size slot is "1" and the group
			// slot "4,", giving owner root, group tty and size 0. If only the last slot is
			// numeric, everything is read one slot later. If neither slot is numeric, size is 0
			// and no names are set.
			long sizeValue = FtpListingParser.ParseLong(fields[sizeIndex]);
			long lastValue = FtpListingParser.ParseLong(fields[lastIndex]);
			int? ownerField = null;
			int? groupField = null;
			if (sizeValue >= 0L)
			{
				if (fields[groupIndex] != null && fields[groupIndex].EndsWith(",", StringComparison.Ordinal))
				{
					if (ownerIndex > 0)
					{
						ownerField = new int?(ownerIndex - 1);
						groupField = new int?(groupIndex - 1);
					}
					size = 0L;
				}
				else
				{
					ownerField = new int?(ownerIndex);
					groupField = new int?(groupIndex);
					size = sizeValue;
				}
			}
			else if (lastValue >= 0L)
			{
				if (fields[sizeIndex] != null && fields[sizeIndex].EndsWith(",", StringComparison.Ordinal))
				{
					ownerField = new int?(groupIndex - 1);
					groupField = new int?(sizeIndex - 1);
					size = 0L;
				}
				else
				{
					ownerField = new int?(groupIndex);
					groupField = new int?(sizeIndex);
					size = lastValue;
				}
			}
			else
			{
				size = 0L;
			}
			// A group index of 4 or more takes both owner and group from their slots. Index 3
			// means one name column: it becomes the group, and also the owner unless it reads
			// "nogroup". For "-rw-r--r-- 1 user 1234 Mar 10 12:00 f" both owner and group are
			// "user".
			if (groupField != null && groupField.Value >= 4)
			{
				owner = fields[ownerField.Value];
				group = fields[groupField.Value];
			}
			else if (groupField != null && groupField.Value == 3)
			{
				string field;
				group = (field = fields[groupField.Value]);
				if (string.CompareOrdinal(field, "nogroup") == 0)
				{
					group = field;
				}
				else
				{
					owner = field;
				}
			}
			// Accepts "H:MM" or "HH:MM", with the year guessed later, or a year of at least four
			// characters; shorter text of any other kind rejects the line. An hour or minute that
			// fails ParseInt gives -1, which makes both DateTime attempts fail and leaves the time
			// null.
			if (timeToken.Length == 4 && timeToken[1] == ':')
			{
				hour = FtpListingParser.ParseInt(timeToken.Substring(0, 1));
				minute = FtpListingParser.ParseInt(timeToken.Substring(2, 2));
			}
			else if (timeToken.Length == 5 && timeToken[2] == ':')
			{
				hour = FtpListingParser.ParseInt(timeToken.Substring(0, 2));
				minute = FtpListingParser.ParseInt(timeToken.Substring(3, 2));
			}
			else
			{
				if (timeToken.Length < 4)
				{
					return null;
				}
				year = FtpListingParser.ParseInt(timeToken);
			}
			// Covers time-only entries as well as a year token that did not parse.
			if (year <= 0)
			{
				year = FtpListingParser.GuessYear(month, day);
			}
			DateTime? modified;
			try
			{
				modified = new DateTime?(new DateTime(year, month, day, hour, minute, 0));
			}
			catch
			{
				// If the day does not exist in that month, such as 31 in a 30-day month, the first
				// of the month is used instead.
				try
				{
					modified = new DateTime?(new DateTime(year, month, 1, hour, minute, 0));
				}
				catch
				{
					modified = null;
				}
			}
			// The name is the rest of the line after the time token, so spaces inside names
			// survive. For symlinks the last " -> " splits off the target; without one, the whole
			// text is both name and target.
			string name = line.Substring(position);
			string targetName = null;
			if (type == FtpItemType.Symlink)
			{
				position = name.LastIndexOf(" -> ", StringComparison.Ordinal);
				if (position > 0)
				{
					targetName = name.Substring(position + 4).Trim();
					name = name.Substring(0, position);
				}
				else
				{
					targetName = name;
				}
			}
			name = name.Trim();
			// Empty names and the "." and ".." entries are dropped.
			if (name.Length == 0 || name == "." || name == "..")
			{
				return null;
			}
			return FtpListingParser.CreateItem(Marker.Literal, name, size, type, false, modified, null, targetName, new FtpItemPermissions?(permissions), owner, group);
		}

		/// <summary>
		/// Needs a first token containing ';'. The text before the ';' is the name, and an
		/// upper-case ".DIR" suffix marks a directory and is removed, so "MAIL.DIR;1" becomes
		/// directory "MAIL".
		/// </summary>
		private static FtpItem ParseVmsLine(string line)
		{
			int position = 0;
			string token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			int versionIndex = token.IndexOf(';');
			if (versionIndex < 0)
			{
				return null;
			}
			FtpItemType type = FtpItemType.File;
			string name = token.Substring(0, versionIndex);
			if (name.EndsWith(".DIR", StringComparison.Ordinal))
			{
				type = FtpItemType.Directory;
				name = name.Substring(0, name.Length - 4);
			}
			token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			long size = 0L;
			long blocks = FtpListingParser.ParseLong(token);
			if (blocks >= 0L)
			{
				// A plain number counts 512-byte blocks. In the "used/allocated" form, the part
				// after the slash is also in 512-byte blocks.
				size = blocks * 512L;
			}
			else
			{
				// For "12/15", the 15 after the last slash gives 15 × 512 = 7680 bytes; a zero or
				// unparsable part leaves the size at 0.
				int slashIndex = token.LastIndexOf('/');
				if (slashIndex > 0)
				{
					blocks = FtpListingParser.ParseLong(token.Substring(slashIndex + 1));
					if (blocks > 0L)
					{
						size = blocks * 512L;
					}
				}
			}
			// A '%' token in place of a block count yields an entry with no size or time.
			if (size == 0L && token[0] == '%')
			{
				return FtpListingParser.CreateItem(Marker.Window, name, 0L, type, null, null);
			}
			token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			// A date that is not three dash-separated parts still yields the entry, with size 0
			// and no time.
			string[] dateParts = token.Split(new char[]
			{
				'-'
			});
			if (dateParts.Length != 3)
			{
				return FtpListingParser.CreateItem(Marker.Window, name, 0L, type, null, null);
			}
			// The date is read as day, month name, year. A month name that is not found gives 0,
			// which makes the DateTime constructor throw and leaves the time null.
			int day = FtpListingParser.ParseInt(dateParts[0]);
			int month = FtpListingParser.ParseMonth(dateParts[1]);
			int year = FtpListingParser.ParseInt(dateParts[2]);
			token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			// Adding ":00" supplies seconds when the time has only hours and minutes. "12:34"
			// becomes three parts with 0 seconds, and "12:34:56.78" becomes five parts with 56 as
			// the third. Fewer than three or more than five parts reject the line.
			token += ":00";
			string[] timeParts = token.Split(new char[]
			{
				':',
				'.'
			});
			if (timeParts.Length < 3 || timeParts.Length > 5)
			{
				return null;
			}
			int hour = FtpListingParser.ParseInt(timeParts[0]);
			int minute = FtpListingParser.ParseInt(timeParts[1]);
			int second = FtpListingParser.ParseInt(timeParts[2]);
			DateTime? modified;
			try
			{
				modified = new DateTime?(new DateTime(year, month, day, hour, minute, second));
			}
			catch
			{
				modified = null;
			}
			return FtpListingParser.CreateItem(Marker.Vms, name, size, type, modified, null);
		}

		/// <summary>
		/// Expects a date, a time, a size or a non-numeric marker, then the name. The date is
		/// month-day-year split on '-'. Two-digit years pivot at 50, so 49 becomes 2049 and 50
		/// becomes 1950; larger years are used as they stand.
		/// </summary>
		private static FtpItem ParseDosLine(string line)
		{
			int position = 0;
			string token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			string[] dateParts = token.Split(new char[]
			{
				'-'
			});
			if (dateParts.Length != 3)
			{
				return null;
			}
			int month = FtpListingParser.ParseInt(dateParts[0]);
			int day = FtpListingParser.ParseInt(dateParts[1]);
			int year = FtpListingParser.ParseInt(dateParts[2]);
			if (year < 50)
			{
				year += 2000;
			}
			else if (year < 100)
			{
				year += 1900;
			}
			token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			bool hasMeridiem = false;
			bool isPm = false;
			// Any token ending in 'M' loses its last two characters and is converted to 24-hour
			// time. 12 first becomes 0 and PM then adds 12, so 12:15AM is 0:15, 12:15PM stays
			// 12:15 and 03:07PM is 15:07.
			if (token.EndsWith("M", StringComparison.Ordinal))
			{
				hasMeridiem = true;
				isPm = token.EndsWith("PM", StringComparison.Ordinal);
				token = token.Substring(0, token.Length - 2);
			}
			// With ":00" added, three or four parts are accepted, so both HH:MM and HH:MM:SS pass.
			token += ":00";
			string[] timeParts = token.Split(new char[]
			{
				':'
			});
			if (timeParts.Length < 3 || timeParts.Length > 4)
			{
				return null;
			}
			int hour = FtpListingParser.ParseInt(timeParts[0]);
			int minute = FtpListingParser.ParseInt(timeParts[1]);
			int second = FtpListingParser.ParseInt(timeParts[2]);
			if (hasMeridiem)
			{
				if (hour == 12)
				{
					hour = 0;
				}
				if (isPm)
				{
					hour += 12;
				}
			}
			token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			// A number here is the file size. Anything else, such as a directory marker, makes the
			// entry a directory of size 0.
			long size = FtpListingParser.ParseLong(token);
			FtpItemType type;
			if (size < 0L)
			{
				size = 0L;
				type = FtpItemType.Directory;
			}
			else
			{
				type = FtpItemType.File;
			}
			DateTime? modified;
			try
			{
				modified = new DateTime?(new DateTime(year, month, day, hour, minute, second));
			}
			catch
			{
				modified = null;
			}
			// position sits on the delimiter after the size token. Skipping that one character and
			// trimming the rest keeps spaces inside the name.
			string name = line.Substring(position + 1).Trim();
			return FtpListingParser.CreateItem(Marker.Dos, name, size, type, modified, null);
		}

		/// <summary>
		/// Expects the size first. Tokens are then skipped until an eight- or ten-character date
		/// with three dash-separated parts appears. A "DIR" token anywhere before the date marks a
		/// directory.
		/// </summary>
		private static FtpItem ParseOs2Line(string line)
		{
			int position = 0;
			string token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			long size = FtpListingParser.ParseLong(token);
			if (size < 0L)
			{
				return null;
			}
			FtpItemType type = FtpItemType.File;
			// The token right after the size is only checked for "DIR" and never read as the date,
			// so the date must be the third token or later.
			token = FtpListingParser.NextToken(line, ref position);
			string[] dateParts;
			for (;;)
			{
				if (token == "DIR")
				{
					type = FtpItemType.Directory;
				}
				token = FtpListingParser.NextToken(line, ref position);
				if (token == null)
				{
					return null;
				}
				if (token.Length == 8 || token.Length == 10)
				{
					dateParts = token.Split(new char[]
					{
						'-'
					});
					if (dateParts.Length == 3)
					{
						break;
					}
				}
			}
			int month = FtpListingParser.ParseInt(dateParts[0]);
			int day = FtpListingParser.ParseInt(dateParts[1]);
			int year = FtpListingParser.ParseInt(dateParts[2]);
			// Uses the same two-digit year pivot at 50 as ParseDosLine.
			if (year < 50)
			{
				year += 2000;
			}
			else if (year < 100)
			{
				year += 1900;
			}
			token = FtpListingParser.NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			string[] timeParts = (token + ":00").Split(new char[]
			{
				':'
			});
			if (timeParts.Length < 3 || timeParts.Length > 4)
			{
				return null;
			}
			int hour = FtpListingParser.ParseInt(timeParts[0]);
			int minute = FtpListingParser.ParseInt(timeParts[1]);
			int second = FtpListingParser.ParseInt(timeParts[2]);
			DateTime? modified;
			try
			{
				modified = new DateTime?(new DateTime(year, month, day, hour, minute, second));
			}
			catch
			{
				modified = null;
			}
			// Skips the one delimiter after the time and trims, keeping spaces inside the name.
			string name = line.Substring(position + 1).Trim();
			return FtpListingParser.CreateItem(Marker.Code, name, size, type, modified, null);
		}

		/// <summary>
		/// Reads a seven-column table whose header is "Sender ID St APRF SNRF Service Ref.". The
		/// fifth column becomes the name and the sixth the size, and no time is set. isHeader is
		/// set for a line made only of dashes or for the header row itself, so ParseListingLine
		/// stops there. A row whose sixth column is not a long yields null with isHeader false.
		/// </summary>
		private static FtpItem ParseMailboxLine(string line, out bool isHeader)
		{
			bool allDashes = true;
			int index;
			for (index = 0; index < line.Length; index++)
			{
				if (line[index] != '-')
				{
					allDashes = false;
					break;
				}
			}
			isHeader = false;
			if (allDashes)
			{
				isHeader = true;
				return null;
			}
			int position = 0;
			string sender = FtpListingParser.NextToken(line, ref position);
			if (sender == null)
			{
				return null;
			}
			string id = FtpListingParser.NextToken(line, ref position);
			if (id == null)
			{
				return null;
			}
			string status = FtpListingParser.NextToken(line, ref position);
			if (status == null)
			{
				return null;
			}
			string aprf = FtpListingParser.NextToken(line, ref position);
			if (aprf == null)
			{
				return null;
			}
			string snrf = FtpListingParser.NextToken(line, ref position);
			if (snrf == null)
			{
				return null;
			}
			string service = FtpListingParser.NextToken(line, ref position);
			if (service == null)
			{
				return null;
			}
			string reference = FtpListingParser.NextToken(line, ref position);
			if (reference == null)
			{
				return null;
			}
			if (sender == "Sender" && id == "ID" && status == "St" && aprf == "APRF" && snrf == "SNRF" && service == "Service" && reference == "Ref.")
			{
				isHeader = true;
				return null;
			}
			long size;
			// Unlike ParseLong, long.TryParse here accepts a leading sign; a negative size is
			// later clamped to 0 by CreateItem.
			if (!long.TryParse(service, out size))
			{
				return null;
			}
			return FtpListingParser.CreateItem(Marker.Mailbox, snrf, size, FtpItemType.File, null, null);
		}

		/// <summary>
		/// Expects name, code, end-of-file size, date and time. The code token is used only to spot
		/// the header row, which yields null. The date must be 8 or 9 characters and the time
		/// exactly 8; any other length rejects the line.
		/// </summary>
		private static FtpItem ParseTandemLine(string line)
		{
			int position = 0;
			string fileName = FtpListingParser.NextToken(line, ref position);
			if (fileName == null)
			{
				return null;
			}
			string code = FtpListingParser.NextToken(line, ref position);
			if (code == null)
			{
				return null;
			}
			string endOfFile = FtpListingParser.NextToken(line, ref position);
			if (endOfFile == null)
			{
				return null;
			}
			string dateToken = FtpListingParser.NextToken(line, ref position);
			if (dateToken == null)
			{
				return null;
			}
			string timeToken = FtpListingParser.NextToken(line, ref position);
			if (timeToken == null)
			{
				return null;
			}
			if (fileName == "File" && code == "Code" && endOfFile == "EOF" && dateToken == "Last" && timeToken == "Modification")
			{
				return null;
			}
			if (dateToken.Length != 9 && dateToken.Length != 8)
			{
				return null;
			}
			if (timeToken.Length != 8)
			{
				return null;
			}
			string name = fileName;
			long size = FtpListingParser.ParseLong(endOfFile);
			// The date is read as day, month name, two-digit year pivoting at 50. If it does not
			// split into three parts, the entry is still returned without a time.
			string[] dateParts = dateToken.Split(new char[]
			{
				'-'
			});
			if (dateParts.Length != 3)
			{
				return FtpListingParser.CreateItem(Marker.Tandem, name, size, FtpItemType.File, null, null);
			}
			int day = FtpListingParser.ParseInt(dateParts[0]);
			int month = FtpListingParser.ParseMonth(dateParts[1]);
			int year = FtpListingParser.ParseInt(dateParts[2]);
			if (year < 50)
			{
				year += 2000;
			}
			else if (year < 100)
			{
				year += 1900;
			}
			string[] timeParts = timeToken.Split(new char[]
			{
				':'
			});
			// A time without three colon parts keeps the date only. Invalid values at either stage
			// leave the time null.
			if (timeParts.Length != 3)
			{
				DateTime? date;
				try
				{
					date = new DateTime?(new DateTime(year, month, day));
				}
				catch
				{
					date = null;
				}
				return FtpListingParser.CreateItem(Marker.Tandem, name, size, FtpItemType.File, date, null);
			}
			int hour = FtpListingParser.ParseInt(timeParts[0]);
			int minute = FtpListingParser.ParseInt(timeParts[1]);
			int second = FtpListingParser.ParseInt(timeParts[2]);
			DateTime? modified;
			try
			{
				modified = new DateTime?(new DateTime(year, month, day, hour, minute, second));
			}
			catch
			{
				modified = null;
			}
			return FtpListingParser.CreateItem(Marker.Tandem, name, size, FtpItemType.File, modified, null);
		}

		/// <summary>
		/// Recognises lines by shape only. The header row is skipped, the third token must be ten
		/// characters starting with "19" or "20", and the second-to-last token must be "PS", "PO"
		/// or "PO-E". The last token becomes the name, with size 0 and no time.
		/// </summary>
		private static FtpItem ParseMvsLine(string line)
		{
			int position = 0;
			string volume = FtpListingParser.NextToken(line, ref position);
			if (volume == null)
			{
				return null;
			}
			string unit = FtpListingParser.NextToken(line, ref position);
			if (unit == null)
			{
				return null;
			}
			string referred = FtpListingParser.NextToken(line, ref position);
			if (referred == null)
			{
				return null;
			}
			if (volume == "Volume" && unit == "Unit" && referred == "Referred")
			{
				return null;
			}
			if (referred.Length != 10)
			{
				return null;
			}
			string last = null;
			string secondLast = null;
			string token;
			// Walks every remaining token and keeps only the final two.
			for (;;)
			{
				token = FtpListingParser.NextToken(line, ref position);
				if (token == null)
				{
					break;
				}
				secondLast = last;
				last = token;
			}
			if (secondLast == null || (secondLast != "PS" && secondLast != "PO" && secondLast != "PO-E"))
			{
				return null;
			}
			if (!referred.StartsWith("20", StringComparison.Ordinal) && !referred.StartsWith("19", StringComparison.Ordinal))
			{
				return null;
			}
			return FtpListingParser.CreateItem(Marker.Mvs, last, 0L, FtpItemType.File, null, null);
		}

		/// <summary>
		/// Needs six tokens: owner, size, date, time, an object type starting with '*', and name.
		/// Date and time must each be eight characters. Only the single token after the object type
		/// becomes the name.
		/// </summary>
		private static FtpItem ParseAs400Line(string line, FtpSettings settings)
		{
			int position = 0;
			string owner = FtpListingParser.NextToken(line, ref position);
			if (owner == null)
			{
				return null;
			}
			string sizeToken = FtpListingParser.NextToken(line, ref position);
			if (sizeToken == null)
			{
				return null;
			}
			string dateToken = FtpListingParser.NextToken(line, ref position);
			if (dateToken == null)
			{
				return null;
			}
			string timeToken = FtpListingParser.NextToken(line, ref position);
			if (timeToken == null)
			{
				return null;
			}
			string objectType = FtpListingParser.NextToken(line, ref position);
			if (objectType == null)
			{
				return null;
			}
			string name = FtpListingParser.NextToken(line, ref position);
			if (name == null)
			{
				return null;
			}
			if (dateToken.Length != 8 || timeToken.Length != 8 || objectType.Length == 0 || objectType[0] != '*' || name.Length == 0)
			{
				return null;
			}
			char[] dateSeparators = new char[3];
			dateSeparators[0] = '.';
			dateSeparators[1] = '/';
			dateSeparators[2] = '-';
			string[] dateParts = dateToken.Split(dateSeparators);
			if (dateParts.Length != 3)
			{
				return null;
			}
			int day;
			int month;
			int year;
			// With no configured format, the character at index 2 picks the order: '.'
			// day.month.year, '/' month/day/year, '-' year-month-day. Any other character there
			// rejects the line, so a year-first date needs a two-character year.
			if (settings == null || settings.As400ListingDateFormat == null)
			{
				char separator = dateToken[2];
				if (separator != '.')
				{
					if (separator != '/')
					{
						if (separator != '-')
						{
							return null;
						}
						year = FtpListingParser.ParseInt(dateParts[0]);
						month = FtpListingParser.ParseInt(dateParts[1]);
						day = FtpListingParser.ParseInt(dateParts[2]);
					}
					else
					{
						month = FtpListingParser.ParseInt(dateParts[0]);
						day = FtpListingParser.ParseInt(dateParts[1]);
						year = FtpListingParser.ParseInt(dateParts[2]);
					}
				}
				else
				{
					day = FtpListingParser.ParseInt(dateParts[0]);
					month = FtpListingParser.ParseInt(dateParts[1]);
					year = FtpListingParser.ParseInt(dateParts[2]);
				}
			}
			else
			{
				// Each character of the lower-cased format names the date part at the same
				// position, so "dmy" reads day, month, year. Any other character throws
				// InvalidOperationException, which is not caught here and passes out of
				// ParseListingLine.
				string dateFormat = settings.As400ListingDateFormat.ToLower(CultureInfo.InvariantCulture);
				year = 0;
				month = 0;
				day = 0;
				for (int i = 0; i < dateFormat.Length; i++)
				{
					switch (dateFormat[i])
					{
					case 'd':
						day = FtpListingParser.ParseInt(dateParts[i]);
						break;
					case 'm':
						month = FtpListingParser.ParseInt(dateParts[i]);
						break;
					case 'y':
						year = FtpListingParser.ParseInt(dateParts[i]);
						break;
					default:
						throw new InvalidOperationException("invalid character in As400ListingDateFormat.");
					}
				}
			}
			char[] timeSeparators = new char[1];
			timeSeparators[0] = ':';
			string[] timeParts = timeToken.Split(timeSeparators);
			if (timeParts.Length != 3)
			{
				return null;
			}
			int hour = FtpListingParser.ParseInt(timeParts[0]);
			int minute = FtpListingParser.ParseInt(timeParts[1]);
			int second = FtpListingParser.ParseInt(timeParts[2]);
			// Years are treated as two digits: 79 becomes 2079 and 80 becomes 1980.
			if (year < 80)
			{
				year += 2000;
			}
			else
			{
				year += 1900;
			}
			DateTime? modified;
			try
			{
				modified = new DateTime?(new DateTime(year, month, day, hour, minute, second));
			}
			catch
			{
				modified = null;
			}
			long size = FtpListingParser.ParseLong(sizeToken);
			FtpItemType type;
			// "*DIR" entries lose any trailing '/' from the name and report size 0; every other
			// object type is a file.
			if (objectType == "*DIR")
			{
				type = FtpItemType.Directory;
				name = name.TrimEnd(new char[]
				{
					'/'
				});
				size = 0;
			}
			else
			{
				type = FtpItemType.File;
			}
			return FtpListingParser.CreateItem(Marker.As400, name, size, type, false, modified, null, null, null, owner, null);
		}

		/// <summary>
		/// Last resort: a line containing none of space, '$', ':', '[', ']', '&lt;' or '&gt;' is
		/// taken as a plain file name, with size 0 and no time.
		/// </summary>
		private static FtpItem ParseBareName(string line)
		{
			if (line.IndexOfAny(new char[]
			{
				' ',
				'$',
				':',
				'[',
				']',
				'<',
				'>'
			}) < 0)
			{
				return FtpListingParser.CreateItem(Marker.Bare, line, 0L, FtpItemType.File, null, null);
			}
			return null;
		}

		/// <summary>
		/// Shorter form for parsers that have no hidden flag, creation time, permissions, owner or
		/// group.
		/// </summary>
		private static FtpItem CreateItem(Marker marker, string name, long size, FtpItemType type, DateTime? modificationTime, string targetName)
		{
			return FtpListingParser.CreateItem(marker, name, size, type, false, modificationTime, null, targetName, null, null, null);
		}

		/// <summary>
		/// Clamps a negative size, such as ParseLong's -1, to 0. A null or empty name returns null,
		/// which ParseListingLine treats as no match, moving on to the next parser. The name is
		/// passed to FtpItem for both of its name parameters.
		/// </summary>
		private static FtpItem CreateItem(Marker marker, string name, long size, FtpItemType type, bool hidden, DateTime? modificationTime, DateTime? creationTime, string targetName, FtpItemPermissions? permissions, string owner, string group)
		{
			if (size < 0L)
			{
				size = 0L;
			}
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			return new FtpItem(marker, name, name, size, type, hidden, modificationTime, creationTime, targetName, permissions, owner, group);
		}

		/// <summary>
		/// MLSD lines are parsed untrimmed with the current-directory entry excluded, and they
		/// never fall back to other formats. Other lines are trimmed, and anything shorter than two
		/// characters is dropped, since several parsers read line[0] without a check. The first
		/// parser to return an item wins, so order decides how ambiguous lines are read. A mailbox
		/// dash or header row ends the chain, so "-----" is not returned as a file name.
		/// </summary>
		public static FtpItem ParseListingLine(string line, FtpListingType listingType, FtpSettings settings)
		{
			if (line == null)
			{
				return null;
			}
			if (listingType == FtpListingType.MachineProcessingList)
			{
				return FtpListingParser.ParseMlsdItem(line, false);
			}
			line = line.Trim();
			if (line.Length < 2)
			{
				return null;
			}
			FtpItem item = FtpListingParser.ParseEplfLine(line);
			if (item != null)
			{
				return item;
			}
			item = FtpListingParser.ParseUnixLine(line);
			if (item != null)
			{
				return item;
			}
			item = FtpListingParser.ParseVmsLine(line);
			if (item != null)
			{
				return item;
			}
			item = FtpListingParser.ParseDosLine(line);
			if (item != null)
			{
				return item;
			}
			item = FtpListingParser.ParseOs2Line(line);
			if (item != null)
			{
				return item;
			}
			item = FtpListingParser.ParseMvsLine(line);
			if (item != null)
			{
				return item;
			}
			item = FtpListingParser.ParseTandemLine(line);
			if (item != null)
			{
				return item;
			}
			bool isHeader;
			item = FtpListingParser.ParseMailboxLine(line, out isHeader);
			if (item != null)
			{
				return item;
			}
			if (isHeader)
			{
				return null;
			}
			item = FtpListingParser.ParseAs400Line(line, settings);
			if (item != null)
			{
				return item;
			}
			item = FtpListingParser.ParseBareName(line);
			if (item != null)
			{
				return item;
			}
			return null;
		}

		/// <summary>
		/// Five rows of twelve lower-case month names. ParseMonth turns an index into a month with
		/// index % 12 + 1, so a slot's position within its row is its month. Null slots never
		/// match.
		/// </summary>
		private static readonly string[] MonthNames = new string[]
		{
			"jan",
			"feb",
			"mar",
			"apr",
			"may",
			"jun",
			"jul",
			"aug",
			"sep",
			"oct",
			"nov",
			"dec",
			"gen",
			"fév",
			"mär",
			"avr",
			"mai",
			"jui",
			"jui",
			"aou",
			"set",
			"okt",
			null,
			"dຜ",
			"jän",
			"fev",
			"maa",
			"abr",
			"maj",
			"giu",
			"lug",
			"ago",
			null,
			"out",
			null,
			"dez",
			"ene",
			null,
			null,
			null,
			"mag",
			null,
			null,
			"ago",
			null,
			"ott",
			null,
			"dic",
			null,
			null,
			null,
			null,
			"mei",
			null,
			null,
			"ag",
			null,
			null,
			null,
			"des"
		};

		/// <summary>
		/// ESC followed by '[' starts an ANSI control sequence; ParseUnixLine removes each one up
		/// to its closing 'm'.
		/// </summary>
		private static readonly string AnsiEscapePrefix = "\u001B[";
	}
}
