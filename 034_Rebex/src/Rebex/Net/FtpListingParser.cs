/*
 * Turns one line of an FTP directory listing into an FtpItem, or returns null when the line is not
 * an entry. Parse sends machine-format listings straight to ParseMlsd. Other lines are trimmed and
 * offered to each format parser in a fixed order, and the first non-null item wins, so that order
 * decides which format claims a line that could fit several. The parsers share NextToken, which
 * walks a caller-owned position over blank-separated tokens, and numeric helpers that return -1
 * rather than throwing. Every item is built through CreateItem, which zeroes negative sizes and
 * turns an empty name into null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Rebex.Net
{
	internal static class FtpListingParser
	{
		/// <summary>
		/// Three-letter month names in rows of twelve, so index i means month i % 12 + 1, e.g.
		/// index 16 ("mai") gives 5. Null slots match nothing, and when a name repeats the lowest
		/// index wins, so "jui" (indices 17 and 18) always gives 6.
		/// </summary>
		private static readonly string[] MonthNames = new string[] { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec", "gen", "fév", "mär", "avr", "mai", "jui", "jui", "aou", "set", "okt", null, "dຜ", "jän", "fev", "maa", "abr", "maj", "giu", "lug", "ago", null, "out", null, "dez", "ene", null, null, null, "mag", null, null, "ago", null, "ott", null, "dic", null, null, null, null, "mei", null, null, "ag", null, null, null, "des" };

		/// <summary>
		/// ParseUnix cuts every sequence from this prefix up to the next 'm', which removes
		/// terminal color codes before tokenizing.
		/// </summary>
		private static readonly string AnsiEscapeStart = string.Concat((object)'\u001b', (object)'[');

		/// <summary>
		/// Picks a year for a month and day given without one. If that day in the previous year is
		/// less than 350 days ago, the previous year is used, otherwise the current one. For
		/// example, when today is mid-March, "Jun 1" of last year is about 288 days back and is
		/// kept, while "Mar 1" of last year is about 380 days back, so this year is used.
		/// </summary>
		private static int GuessYear(int month, int day)
		{
			int year;
			try
			{
				DateTime now = DateTime.Now;
				year = now.Year - 1;
				if ((DateTime.Now - new DateTime(year, month, day)).TotalDays < 350.0)
				{
					return year;
				}
				return year + 1;
			}
			catch
			{
				// Reached when the month and day make no valid date in the previous year, such as
				// Feb 29 in a non-leap year or a month of 0 from a failed ParseMonth.
				return DateTime.Now.Year;
			}
		}

		/// <summary>
		/// Returns -1 as a "not a number" marker for null, empty text, any non-digit (a sign
		/// included) or a value too large for a long. CreateItem later turns that -1 into a size of
		/// 0.
		/// </summary>
		private static long ParseLong(string value)
		{
			if (value == null)
			{
				return -1L;
			}
			for (int i = 0; i < value.Length; i++)
			{
				if (!char.IsDigit(value[i]))
				{
					return -1L;
				}
			}
			long result;
			try
			{
				result = long.Parse(value);
			}
			catch
			{
				return -1L;
			}
			return result;
		}

		/// <summary>
		/// Skips the first two characters, the "0x" that the caller checks for, and reads the rest
		/// as hex, e.g. "0x400" gives 1024. Unparsable text yields defaultValue.
		/// </summary>
		private static uint ParseHex(string value, uint defaultValue)
		{
			if (!uint.TryParse(value.Substring(2), NumberStyles.HexNumber, (IFormatProvider)CultureInfo.InvariantCulture, out var result))
			{
				result = defaultValue;
			}
			return result;
		}

		/// <summary>
		/// An empty string passes this test because the loop never runs, so callers that need a
		/// value still have to handle a failed parse.
		/// </summary>
		private static bool IsNumeric(string value)
		{
			if (value == null)
			{
				return false;
			}
			for (int i = 0; i < value.Length; i++)
			{
				if (!char.IsDigit(value[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Gives -1 for null, empty text, non-digits or values beyond int range. Date code relies
		/// on that -1 making the DateTime constructor throw.
		/// </summary>
		private static int ParseInt(string value)
		{
			if (!IsNumeric(value))
			{
				return -1;
			}
			try
			{
				return int.Parse(value);
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Returns 1–12 for a known three-letter name in any case, and 0 for anything else,
		/// including names of other lengths.
		/// </summary>
		private static int ParseMonth(string value)
		{
			if (value.Length == 3)
			{
				value = value.ToLower();
				for (int i = 0; i < MonthNames.Length; i++)
				{
					if (value == MonthNames[i])
					{
						return i % 12 + 1;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Only exactly ten characters in yyyy-MM-dd form succeed. The length check avoids a costly
		/// exception for the many tokens that are plainly not dates, and on failure date holds a
		/// fixed default.
		/// </summary>
		private static bool TryParseIsoDate(string value, out DateTime date)
		{
			date = new DateTime(2000, 1, 1);
			if (value.Length != 10)
			{
				return false;
			}
			bool result;
			try
			{
				date = DateTime.ParseExact(value, "yyyy-MM-dd", (IFormatProvider)CultureInfo.InvariantCulture);
				result = true;
			}
			catch (FormatException)
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Skips spaces and tabs from position, returns the next run of other characters and leaves
		/// position just past it. At the end of the line it returns null and sets position to -1,
		/// and any later call then returns null at once. For example, "ab  cd" gives "ab" (position
		/// 2), then "cd" (position 6), then null.
		/// </summary>
		private static string NextToken(string line, ref int position)
		{
			if (position < 0 || position > line.Length)
			{
				position = -1;
				return null;
			}
			while (true)
			{
				if (position == line.Length)
				{
					position = -1;
					return null;
				}
				if (line[position] != ' ' && line[position] != '\t')
				{
					break;
				}
				position++;
			}
			int start = position;
			// The first loop stopped on a non-blank character, so this loop always consumes at
			// least one character.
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
		/// Reads lines of the form "+facts\tname", where facts are comma-terminated and each one's
		/// first character selects its meaning: 'r' file, '/' directory, 's' size, 'm' modification
		/// time. Other facts are skipped, and a line without a tab gives null. For example,
		/// "+s280,r,\tnotes.txt" is a 280-byte file named notes.txt.
		/// </summary>
		private static FtpItem ParseEplf(string line)
		{
			if (line[0] != '+')
			{
				return null;
			}
			FtpItemType type = FtpItemType.File;
			long size = 0L;
			DateTime? modified = null;
			int start = 1;
			int length = line.Length;
			for (int j = 1; j < length; j++)
			{
				if (line[j] == '\t')
				{
					string name = line.Substring(j + 1, line.Length - j - 1);
					return CreateItem(HHM.I, name, size, type, modified, null);
				}
				if (line[j] != ',')
				{
					continue;
				}
				// A fact is only read once its comma is reached, so text between the last comma
				// and the tab is ignored.
				switch (line[start])
				{
				case 'r':
					type = FtpItemType.File;
					break;
				case '/':
					type = FtpItemType.Directory;
					break;
				case 's':
					size = ParseLong(line.Substring(start + 1, j - start - 1));
					break;
				case 'm':
					try
					{
						long seconds = long.Parse(line.Substring(start + 1, j - start - 1));
						// 62135596800 is the number of seconds from 0001-01-01 to the Unix epoch.
						// Adding it and multiplying by 10^7 turns Unix seconds into DateTime
						// ticks, which ToLocalTime treats as UTC. A bad number leaves modified
						// null.
						long epochOffset = 62135596800L;
						seconds = (seconds + epochOffset) * 10000000;
						modified = new DateTime(seconds).ToLocalTime();
					}
					catch
					{
					}
					break;
				}
				start = j + 1;
			}
			return null;
		}

		/// <summary>
		/// Reads a UTC timestamp "yyyyMMddHHmmss" with an optional fraction of seconds and returns
		/// it in local time, or null when the main part does not match. A bad fraction is ignored
		/// rather than rejecting the time.
		/// </summary>
		private static DateTime? ParseMlsdTime(string value)
		{
			int dot = value.IndexOf('.');
			double milliseconds = 0.0;
			if (dot >= 0)
			{
				// The fraction keeps its leading dot, so ".25" parses as 0.25 and becomes 250 ms.
				string fraction = value.Substring(dot);
				try
				{
					milliseconds = double.Parse(fraction, NumberStyles.AllowDecimalPoint, (IFormatProvider)CultureInfo.InvariantCulture);
					milliseconds = milliseconds * 1000.0;
				}
				catch (FormatException)
				{
				}
				value = value.Substring(0, dot);
			}
			DateTime? result;
			try
			{
				// ParseExact gives an unspecified kind, which ToLocalTime treats as UTC.
				DateTime dateTime = DateTime.ParseExact(value, "yyyyMMddHHmmss", (IFormatProvider)CultureInfo.InvariantCulture).ToLocalTime();
				if (milliseconds != 0.0)
				{
					dateTime = dateTime.AddMilliseconds(milliseconds);
				}
				result = dateTime;
			}
			catch (FormatException)
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Splits a "facts; name" line at the first "; ", or at the first space if there is none.
		/// Because the first separator is used, a name may hold spaces or semicolons:
		/// "type=file;size=3; a b.txt" gives the name "a b.txt". Returns null when there is no
		/// separator or the name is "." or "..".
		/// </summary>
		private static string SplitFacts(string line, out string name)
		{
			name = null;
			int separator = line.IndexOf("; ", StringComparison.Ordinal);
			string result;
			if (separator == -1)
			{
				separator = line.IndexOf(' ');
				if (separator == -1)
				{
					return null;
				}
				result = line.Substring(0, separator);
				name = line.Substring(separator + 1, line.Length - separator - 1);
			}
			else
			{
				result = line.Substring(0, separator);
				name = line.Substring(separator + 2, line.Length - separator - 2);
			}
			if (name == "." || name == "..")
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// Walks the facts as key=value pairs ended by ';' or the end of the text. Keys are
		/// compared in lowercase and unknown keys are ignored. The item is dropped if any fact
		/// lacks '=' or the type is not one of the types handled below.
		/// </summary>
		internal static FtpItem ParseMlsd(string line, bool acceptCurrentDirectory)
		{
			string name;
			string facts = SplitFacts(line, out name);
			if (facts == null)
			{
				return null;
			}
			long size = 0L;
			FtpItemType type = FtpItemType.File;
			DateTime? modified = null;
			DateTime? created = null;
			uint attributes = 0u;
			FtpItemPermissions? permissions = null;
			string owner = null;
			string group = null;
			int i = 0;
			int length = facts.Length;
			while (i < length)
			{
				int equals = facts.IndexOf('=', i);
				if (equals < 0)
				{
					return null;
				}
				int end = facts.IndexOf(';', equals);
				if (end < 0)
				{
					end = facts.Length;
				}
				// The key runs to the first '=', so the value itself may contain '=', as in
				// "type=OS.unix=symlink".
				string key = facts.Substring(i, equals - i).ToLower(CultureInfo.InvariantCulture);
				string value = facts.Substring(equals + 1, end - equals - 1);
				i = end + 1;
				switch (key)
				{
				case "size":
					size = ParseLong(value);
					break;
				case "type":
					// A type such as "os.unix=slink:/target" is folded into the plain symlink
					// type, and the target text is dropped.
					if (value.StartsWith("os.unix=slink:", StringComparison.OrdinalIgnoreCase))
					{
						value = "os.unix=symlink";
					}
					switch (value.ToLower(CultureInfo.InvariantCulture))
					{
					case "file":
						type = FtpItemType.File;
						break;
					case "dir":
						type = FtpItemType.Directory;
						break;
					case "os.unix=symlink":
					case "link":
						type = FtpItemType.Symlink;
						break;
					// A "cdir" entry is kept as a directory only when the caller asks for it.
					// Everything else not listed, such as "pdir", drops the line.
					case "cdir":
						if (acceptCurrentDirectory)
						{
							type = FtpItemType.Directory;
							break;
						}
						return null;
					default:
						return null;
					}
					break;
				case "modify":
					modified = ParseMlsdTime(value);
					break;
				case "create":
					created = ParseMlsdTime(value);
					break;
				case "unix.owner":
					owner = value;
					break;
				case "unix.group":
					group = value;
					break;
				// Takes only octal text with a leading zero and two to four characters, e.g.
				// "0755" becomes 493 and is cast to the permission flags.
				case "unix.mode":
					if (value.StartsWith("0") && value.Length >= 2 && value.Length <= 4 && IsNumeric(value))
					{
						permissions = (FtpItemPermissions)Convert.ToInt32(value, 8);
					}
					break;
				// win32.ea is read as hex after its "0x" prefix.
				case "win32.ea":
					if (value.StartsWith("0x") && value.Length >= 3)
					{
						attributes = ParseHex(value, 0u);
					}
					break;
				}
			}
			// 0x400 is the Windows reparse-point attribute. When it is set, the entry is reported
			// as a symlink whatever its type fact said.
			if ((attributes & 0x400) != 0)
			{
				type = FtpItemType.Symlink;
			}
			return CreateItem(HHM.D, name, size, type, type == FtpItemType.Symlink, modified, created, null, permissions, owner, group);
		}

		/// <summary>
		/// Runs the same fact walk as ParseMlsd but returns only the first type value, lowercased
		/// and trimmed, without the symlink folding. It returns null when there is no type fact, a
		/// fact lacks '=', or SplitFacts rejects the line, which includes "." and ".." names.
		/// </summary>
		internal static string GetMlsdType(string line)
		{
			string name;
			string facts = SplitFacts(line, out name);
			if (facts == null)
			{
				return null;
			}
			int i = 0;
			int length = facts.Length;
			while (i < length)
			{
				int equals = facts.IndexOf('=', i);
				if (equals < 0)
				{
					return null;
				}
				int end = facts.IndexOf(';', equals);
				if (end < 0)
				{
					end = facts.Length;
				}
				string key = facts.Substring(i, equals - i).ToLower(CultureInfo.InvariantCulture);
				string value = facts.Substring(equals + 1, end - equals - 1);
				i = end + 1;
				if (!(key == "type"))
				{
					continue;
				}
				return value.ToLower(CultureInfo.InvariantCulture).Trim();
			}
			return null;
		}

		/// <summary>
		/// Reads "ls -l" style lines. The first character must be a known file-type letter: 'd'
		/// gives a directory, 'l' a symlink, and every other letter a file.
		/// </summary>
		private static FtpItem ParseUnix(string line)
		{
			string typeChars = "-bcdlpsI";
			if (typeChars.IndexOf(line[0]) < 0)
			{
				return null;
			}
			int i = 0;
			// An escape sequence with no closing 'm' rejects the whole line.
			while ((i = line.IndexOf(AnsiEscapeStart, StringComparison.Ordinal)) >= 0)
			{
				int escapeEnd = line.IndexOf('m', i);
				if (escapeEnd < 0)
				{
					return null;
				}
				line = line.Substring(0, i) + line.Substring(escapeEnd + 1);
			}
			i = 0;
			long size = 0L;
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
			string token = NextToken(line, ref i);
			if (token == null)
			{
				return null;
			}
			FtpItemPermissions permissions = FtpItemPermissions.None;
			// Only a ten-character mode string sets permissions. Its nine characters after the
			// type letter map to OwnerRead and the eight lower bits, in order, and any character
			// but '-' sets its bit. For example, "drwxr-x---" sets the first, second, third,
			// fourth and sixth of them.
			if (token.Length == 10)
			{
				FtpItemPermissions flag = FtpItemPermissions.OwnerRead;
				for (int p = 1; p < 10; p++)
				{
					if (token[p] != '-')
					{
						permissions |= flag;
					}
					flag = (FtpItemPermissions)((int)flag >> 1);
				}
			}
			token = NextToken(line, ref i);
			if (token == null)
			{
				return null;
			}
			// The columns between the mode and the date vary by server, so they are kept in a
			// list. The four indices always name the last four columns read, and each extra column
			// shifts all four up by one. A "folder" second column consumes one more token and
			// leaves the four slots empty.
			IList<string> fields = new List<string>();
			fields.Add(null);
			fields.Add(null);
			fields.Add(null);
			fields.Add(null);
			int ownerIndex = 0;
			int groupIndex = 1;
			int sizeIndex = 2;
			int lastIndex = 3;
			if (token == null)
			{
				return null;
			}
			if (token == "folder")
			{
				token = NextToken(line, ref i);
				if (token == null)
				{
					return null;
				}
			}
			else
			{
				fields[sizeIndex] = token;
				fields[lastIndex] = NextToken(line, ref i);
			}
			int year = 0;
			int month = 0;
			int day = 0;
			DateTime date;
			while (true)
			{
				token = NextToken(line, ref i);
				if (token == null)
				{
					return null;
				}
				month = ParseMonth(token);
				if (month != 0)
				{
					break;
				}
				if (TryParseIsoDate(token, out date))
				{
					year = date.Year;
					month = date.Month;
					day = date.Day;
					break;
				}
				// Not a date yet, so this token becomes the newest column.
				ownerIndex = groupIndex;
				groupIndex = sizeIndex;
				sizeIndex = lastIndex;
				lastIndex++;
				fields.Add(token);
			}
			string timeOrYear = NextToken(line, ref i);
			if (timeOrYear == null)
			{
				return null;
			}
			int hour = 0;
			int minute = 0;
			// With a month name, the next token is either the day ("Mar 5 12:00") or, if longer
			// than two characters, a time or year, in which case the day was the column before the
			// month ("5 Mar 12:00").
			if (year == 0)
			{
				// The day is consumed here, so a null column is pushed to keep the four indices
				// pointing at the columns before the date.
				if (timeOrYear.Length <= 2)
				{
					day = ParseInt(timeOrYear);
					timeOrYear = NextToken(line, ref i);
					if (timeOrYear == null)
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
					day = ParseInt(fields[lastIndex]);
				}
			}
			if (day <= 0)
			{
				return null;
			}
			long size1 = ParseLong(fields[sizeIndex]);
			long size2 = ParseLong(fields[lastIndex]);
			int? ownerAt = null;
			int? groupAt = null;
			// Trace for "-rw-r--r-- 1 owner group 1234 Mar 5 12:00 a.txt": the columns end as
			// "1","owner","group","1234",null, so the size slot is "1234", the owner and group are
			// the two before it, and the size is 1234.
			if (size1 >= 0)
			{
				// A group slot ending in ',' is a device's major number, as in "4, 64". Owner and
				// group then sit one column earlier and the size is 0.
				if (fields[groupIndex] != null && fields[groupIndex].EndsWith(",", StringComparison.Ordinal))
				{
					if (ownerIndex > 0)
					{
						ownerAt = ownerIndex - 1;
						groupAt = groupIndex - 1;
					}
					size = 0L;
				}
				else
				{
					ownerAt = ownerIndex;
					groupAt = groupIndex;
					size = size1;
				}
			}
			else if (size2 >= 0)
			{
				// This branch covers layouts where the size is the last column before the date, as
				// with ISO dates, where no extra column was pushed.
				if (fields[sizeIndex] != null && fields[sizeIndex].EndsWith(",", StringComparison.Ordinal))
				{
					ownerAt = groupIndex - 1;
					groupAt = sizeIndex - 1;
					size = 0L;
				}
				else
				{
					ownerAt = groupIndex;
					groupAt = sizeIndex;
					size = size2;
				}
			}
			else
			{
				size = 0L;
			}
			string owner = null;
			string group = null;
			// From the fifth slot up, both owner and group exist. With only one such column (slot
			// 3), it is always the group, and also the owner unless it reads "nogroup".
			if (groupAt.HasValue && groupAt.Value >= 4)
			{
				owner = fields[ownerAt.Value];
				group = fields[groupAt.Value];
			}
			else if (groupAt.HasValue && groupAt.Value == 3)
			{
				string value = group = fields[groupAt.Value];
				if (string.CompareOrdinal(value, "nogroup") != 0)
				{
					owner = value;
				}
				else
				{
					group = value;
				}
			}
			// "H:MM" and "HH:MM" give a time. Anything else must have at least four characters and
			// is read as a year, leaving the time at midnight.
			if (timeOrYear.Length == 4 && timeOrYear[1] == ':')
			{
				hour = ParseInt(timeOrYear.Substring(0, 1));
				minute = ParseInt(timeOrYear.Substring(2, 2));
			}
			else if (timeOrYear.Length == 5 && timeOrYear[2] == ':')
			{
				hour = ParseInt(timeOrYear.Substring(0, 2));
				minute = ParseInt(timeOrYear.Substring(3, 2));
			}
			else
			{
				if (timeOrYear.Length < 4)
				{
					return null;
				}
				year = ParseInt(timeOrYear);
			}
			// Both a missing year (0) and an unparsable one (-1) are guessed.
			if (year <= 0)
			{
				year = GuessYear(month, day);
			}
			DateTime? modified;
			try
			{
				modified = new DateTime(year, month, day, hour, minute, 0);
			}
			catch
			{
				// An impossible day, e.g. 31 in a 30-day month, falls back to the first of the
				// month, and a date still invalid after that is dropped.
				try
				{
					modified = new DateTime(year, month, 1, hour, minute, 0);
				}
				catch
				{
					modified = null;
				}
			}
			// The name is the rest of the line after the time or year, so names keep inner spaces.
			string name = line.Substring(i);
			string target = null;
			if (type == FtpItemType.Symlink)
			{
				// The last " -> " splits a symlink into name and target. Without one, the whole
				// text is used as both.
				i = name.LastIndexOf(" -> ", StringComparison.Ordinal);
				if (i > 0)
				{
					target = name.Substring(i + 4).Trim();
					name = name.Substring(0, i);
				}
				else
				{
					target = name;
				}
			}
			name = name.Trim();
			if (name.Length == 0 || name == "." || name == "..")
			{
				return null;
			}
			return CreateItem(HHM.M, name, size, type, false, modified, null, target, permissions, owner, group);
		}

		/// <summary>
		/// Reads "NAME.EXT;version size date time" lines. The first token must contain ';', and the
		/// part before it is the name, with ".DIR" marking a directory and being removed.
		/// </summary>
		private static FtpItem ParseVms(string line)
		{
			int position = 0;
			string token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			int separator = token.IndexOf(';');
			if (separator < 0)
			{
				return null;
			}
			FtpItemType type = FtpItemType.File;
			string name = token.Substring(0, separator);
			if (name.EndsWith(".DIR", StringComparison.Ordinal))
			{
				type = FtpItemType.Directory;
				name = name.Substring(0, name.Length - 4);
			}
			token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			long size = 0L;
			long blocks = ParseLong(token);
			if (blocks >= 0)
			{
				// A plain number counts 512-byte blocks. In the "used/allocated" form, the
				// allocated count after the slash is also in 512-byte blocks.
				size = blocks * 512;
			}
			else
			{
				// Example: "12/16" fails as a plain number, so the count after the slash is used:
				// 16 × 512 = 8192.
				separator = token.LastIndexOf('/');
				if (separator > 0)
				{
					blocks = ParseLong(token.Substring(separator + 1));
					if (blocks > 0)
					{
						size = blocks * 512;
					}
				}
			}
			// A second column that starts with '%' and gives no size yields an item with only a
			// name and type.
			if (size == 0L && token[0] == '%')
			{
				return CreateItem(HHM.L, name, 0L, type, null, null);
			}
			token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			// The date is "day-MON-year", with the month read through MonthNames. Any other shape
			// keeps the name with no size or date.
			string[] dateParts = token.Split('-');
			if (dateParts.Length != 3)
			{
				return CreateItem(HHM.L, name, 0L, type, null, null);
			}
			int day = ParseInt(dateParts[0]);
			int month = ParseMonth(dateParts[1]);
			int year = ParseInt(dateParts[2]);
			token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			// Adding ":00" supplies seconds when they are missing, and splitting on '.' as well
			// turns fractions into extra parts. "14:05" becomes 14, 05, 00, and "14:05:33.12"
			// gives second 33.
			string[] timeParts = (token + ":00").Split(new char[2] { ':', '.' });
			if (timeParts.Length < 3 || timeParts.Length > 5)
			{
				return null;
			}
			int hour = ParseInt(timeParts[0]);
			int minute = ParseInt(timeParts[1]);
			int second = ParseInt(timeParts[2]);
			DateTime? modified;
			try
			{
				modified = new DateTime(year, month, day, hour, minute, second);
			}
			catch
			{
				modified = null;
			}
			return CreateItem(HHM.Q, name, size, type, modified, null);
		}

		/// <summary>
		/// Reads "MM-dd-yy time size-or-&lt;DIR&gt; name" lines. A non-numeric size column, such as
		/// "&lt;DIR&gt;", marks a directory of size 0.
		/// </summary>
		private static FtpItem ParseDos(string line)
		{
			int position = 0;
			string token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			string[] dateParts = token.Split('-');
			if (dateParts.Length != 3)
			{
				return null;
			}
			int month = ParseInt(dateParts[0]);
			int day = ParseInt(dateParts[1]);
			int year = ParseInt(dateParts[2]);
			// Two-digit years below 50 go to the 2000s and 50–99 to the 1900s, while four-digit
			// years are kept as they are.
			if (year < 50)
			{
				year = year + 2000;
			}
			else if (year < 100)
			{
				year = year + 1900;
			}
			token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			bool hasMeridiem = false;
			bool isPm = false;
			// An AM/PM suffix is removed before the split. 12 becomes 0 and PM adds 12, so
			// "12:30AM" is 0:30, "12:30PM" is 12:30 and "01:15PM" is 13:15.
			if (token.EndsWith("M", StringComparison.Ordinal))
			{
				hasMeridiem = true;
				isPm = token.EndsWith("PM", StringComparison.Ordinal);
				token = token.Substring(0, token.Length - 2);
			}
			string[] timeParts = (token + ":00").Split(new char[1] { ':' });
			if (timeParts.Length < 3 || timeParts.Length > 4)
			{
				return null;
			}
			int hour = ParseInt(timeParts[0]);
			int minute = ParseInt(timeParts[1]);
			int second = ParseInt(timeParts[2]);
			if (hasMeridiem)
			{
				if (hour == 12)
				{
					hour = 0;
				}
				if (isPm)
				{
					hour = hour + 12;
				}
			}
			token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			long size = ParseLong(token);
			FtpItemType type;
			if (size < 0)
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
				modified = new DateTime(year, month, day, hour, minute, second);
			}
			catch
			{
				modified = null;
			}
			// position sits on the blank after the size column, so +1 skips it and Trim removes
			// the rest of the padding.
			return CreateItem(HHM.U, line.Substring(position + 1).Trim(), size, type, modified, null);
		}

		/// <summary>
		/// Reads "size [attributes] MM-dd-yy HH:mm name" lines. The leading size must be numeric,
		/// which keeps DOS lines, whose first column is a date, from matching here.
		/// </summary>
		private static FtpItem ParseOs2(string line)
		{
			int position = 0;
			string token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			long size = ParseLong(token);
			if (size < 0)
			{
				return null;
			}
			FtpItemType type = FtpItemType.File;
			token = NextToken(line, ref position);
			string[] dateParts;
			// Skips attribute columns until an 8- or 10-character a-b-c date, noting any "DIR"
			// seen on the way.
			while (true)
			{
				if (token == "DIR")
				{
					type = FtpItemType.Directory;
				}
				token = NextToken(line, ref position);
				if (token == null)
				{
					return null;
				}
				if (token.Length == 8 || token.Length == 10)
				{
					dateParts = token.Split('-');
					if (dateParts.Length == 3)
					{
						break;
					}
				}
			}
			// The token right after the size is only checked for "DIR" and is never taken as the
			// date, because the loop reads a new token before testing for one.
			int month = ParseInt(dateParts[0]);
			int day = ParseInt(dateParts[1]);
			int year = ParseInt(dateParts[2]);
			if (year < 50)
			{
				year = year + 2000;
			}
			else if (year < 100)
			{
				year = year + 1900;
			}
			token = NextToken(line, ref position);
			if (token == null)
			{
				return null;
			}
			string[] timeParts = (token + ":00").Split(new char[1] { ':' });
			if (timeParts.Length < 3 || timeParts.Length > 4)
			{
				return null;
			}
			int hour = ParseInt(timeParts[0]);
			int minute = ParseInt(timeParts[1]);
			int second = ParseInt(timeParts[2]);
			DateTime? modified;
			try
			{
				modified = new DateTime(year, month, day, hour, minute, second);
			}
			catch
			{
				modified = null;
			}
			return CreateItem(HHM.C, line.Substring(position + 1).Trim(), size, type, modified, null);
		}

		/// <summary>
		/// Reads seven-column lines whose fifth column is the name and sixth the size. isHeader
		/// tells Parse to stop on separator and title rows, so they are not later taken as
		/// name-only entries.
		/// </summary>
		private static FtpItem ParseOftp(string line, out bool isHeader)
		{
			bool allDashes = true;
			for (int i = 0; i < line.Length; i++)
			{
				if (line[i] != '-')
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
			string first = NextToken(line, ref position);
			if (first == null)
			{
				return null;
			}
			string second = NextToken(line, ref position);
			if (second == null)
			{
				return null;
			}
			string third = NextToken(line, ref position);
			if (third == null)
			{
				return null;
			}
			string fourth = NextToken(line, ref position);
			if (fourth == null)
			{
				return null;
			}
			string fifth = NextToken(line, ref position);
			if (fifth == null)
			{
				return null;
			}
			string sixth = NextToken(line, ref position);
			if (sixth == null)
			{
				return null;
			}
			string seventh = NextToken(line, ref position);
			// All seven columns are needed, so a line without a seventh token is rejected.
			if (seventh == null)
			{
				return null;
			}
			if (first == "Sender" && second == "ID" && third == "St" && fourth == "APRF" && fifth == "SNRF" && sixth == "Service" && seventh == "Ref.")
			{
				isHeader = true;
				return null;
			}
			// The sixth column must be a whole number, or the line is not this format.
			if (!long.TryParse(sixth, out long size))
			{
				return null;
			}
			return CreateItem(HHM.PE, fifth, size, FtpItemType.File, null, null);
		}

		/// <summary>
		/// Reads "name code eof date time" lines. The third column is the size, and a non-numeric
		/// one becomes 0 in CreateItem.
		/// </summary>
		private static FtpItem ParseTandem(string line)
		{
			int position = 0;
			string first = NextToken(line, ref position);
			if (first == null)
			{
				return null;
			}
			string second = NextToken(line, ref position);
			if (second == null)
			{
				return null;
			}
			string third = NextToken(line, ref position);
			if (third == null)
			{
				return null;
			}
			string date = NextToken(line, ref position);
			if (date == null)
			{
				return null;
			}
			string time = NextToken(line, ref position);
			if (time == null)
			{
				return null;
			}
			// The column title row is skipped.
			if (first == "File" && second == "Code" && third == "EOF" && date == "Last" && time == "Modification")
			{
				return null;
			}
			// The date must be "d-MON-yy" or "dd-MON-yy" and the time "HH:mm:ss". Otherwise the
			// line falls through to later parsers.
			if (date.Length != 9 && date.Length != 8)
			{
				return null;
			}
			if (time.Length != 8)
			{
				return null;
			}
			string name = first;
			long size = ParseLong(third);
			// A date that does not split into three parts keeps the name and size with no time. A
			// time that does not split into three parts keeps the date alone.
			string[] dateParts = date.Split('-');
			if (dateParts.Length != 3)
			{
				return CreateItem(HHM.B, name, size, FtpItemType.File, null, null);
			}
			int day = ParseInt(dateParts[0]);
			int month = ParseMonth(dateParts[1]);
			int year = ParseInt(dateParts[2]);
			if (year < 50)
			{
				year = year + 2000;
			}
			else if (year < 100)
			{
				year = year + 1900;
			}
			string[] timeParts = time.Split(new char[1] { ':' });
			if (timeParts.Length != 3)
			{
				DateTime? dateOnly;
				try
				{
					dateOnly = new DateTime(year, month, day);
				}
				catch
				{
					dateOnly = null;
				}
				return CreateItem(HHM.B, name, size, FtpItemType.File, dateOnly, null);
			}
			int hour = ParseInt(timeParts[0]);
			int minute = ParseInt(timeParts[1]);
			int second2 = ParseInt(timeParts[2]);
			DateTime? modified;
			try
			{
				modified = new DateTime(year, month, day, hour, minute, second2);
			}
			catch
			{
				modified = null;
			}
			return CreateItem(HHM.B, name, size, FtpItemType.File, modified, null);
		}

		/// <summary>
		/// Needs at least three columns, with a ten-character third one that starts with "19" or
		/// "20". The line is kept only when the next-to-last column is PS, PO or PO-E, and the last
		/// column is then the name, with no size or date.
		/// </summary>
		private static FtpItem ParseMvs(string line)
		{
			int position = 0;
			string first = NextToken(line, ref position);
			if (first == null)
			{
				return null;
			}
			string second = NextToken(line, ref position);
			if (second == null)
			{
				return null;
			}
			string referred = NextToken(line, ref position);
			if (referred == null)
			{
				return null;
			}
			if (first == "Volume" && second == "Unit" && referred == "Referred")
			{
				return null;
			}
			if (referred.Length != 10)
			{
				return null;
			}
			string last = null;
			string previous = null;
			string token;
			// Reads to the end of the line, keeping only the last two tokens.
			while (true)
			{
				token = NextToken(line, ref position);
				if (token == null)
				{
					break;
				}
				previous = last;
				last = token;
			}
			string organization;
			if ((organization = previous) != null && (organization == "PS" || organization == "PO" || organization == "PO-E"))
			{
				if (!referred.StartsWith("20", StringComparison.Ordinal))
				{
					if (!referred.StartsWith("19", StringComparison.Ordinal))
					{
						return null;
					}
				}
				return CreateItem(HHM.J, last, 0L, FtpItemType.File, null, null);
			}
			return null;
		}

		/// <summary>
		/// Reads "owner size date time *TYPE name" lines. The type must start with '*', and the
		/// date must be eight characters with three parts split by '.', '/' or '-'.
		/// </summary>
		private static FtpItem ParseAs400(string line, FtpSettings settings)
		{
			int position = 0;
			string owner = NextToken(line, ref position);
			if (owner == null)
			{
				return null;
			}
			string sizeText = NextToken(line, ref position);
			if (sizeText == null)
			{
				return null;
			}
			string date = NextToken(line, ref position);
			if (date == null)
			{
				return null;
			}
			string time = NextToken(line, ref position);
			if (time == null)
			{
				return null;
			}
			string objectType = NextToken(line, ref position);
			if (objectType == null)
			{
				return null;
			}
			string name = NextToken(line, ref position);
			if (name == null)
			{
				return null;
			}
			if (date.Length != 8 || time.Length != 8 || objectType.Length == 0 || objectType[0] != '*' || name.Length == 0)
			{
				return null;
			}
			string[] dateParts = date.Split(new char[3] { '.', '/', '-' });
			if (dateParts.Length != 3)
			{
				return null;
			}
			int day;
			int month;
			int year;
			// With no configured format, the separator at index 2 picks the order: '.' gives
			// day.month.year, '/' gives month/day/year and '-' gives year-month-day.
			if (settings == null || settings.As400ListingDateFormat == null)
			{
				switch (date[2])
				{
				case '.':
					day = ParseInt(dateParts[0]);
					month = ParseInt(dateParts[1]);
					year = ParseInt(dateParts[2]);
					break;
				case '/':
					month = ParseInt(dateParts[0]);
					day = ParseInt(dateParts[1]);
					year = ParseInt(dateParts[2]);
					break;
				case '-':
					year = ParseInt(dateParts[0]);
					month = ParseInt(dateParts[1]);
					day = ParseInt(dateParts[2]);
					break;
				default:
					return null;
				}
			}
			else
			{
				// Each letter of the configured format names the date part at the same position,
				// e.g. "mdy". Any other letter throws, and the exception passes out of Parse.
				string format = settings.As400ListingDateFormat.ToLower(CultureInfo.InvariantCulture);
				year = 0;
				month = 0;
				day = 0;
				for (int i = 0; i < format.Length; i++)
				{
					switch (format[i])
					{
					case 'y':
						year = ParseInt(dateParts[i]);
						break;
					case 'm':
						month = ParseInt(dateParts[i]);
						break;
					case 'd':
						day = ParseInt(dateParts[i]);
						break;
					default:
						throw new InvalidOperationException("invalid character in As400ListingDateFormat.");
					}
				}
			}
			string[] timeParts = time.Split(new char[1] { ':' });
			if (timeParts.Length != 3)
			{
				return null;
			}
			int hour = ParseInt(timeParts[0]);
			int minute = ParseInt(timeParts[1]);
			int second = ParseInt(timeParts[2]);
			// Years are treated as two digits: below 80 means the 2000s, so "05" is 2005 and "99"
			// is 1999.
			if (year < 80)
			{
				year = year + 2000;
			}
			else
			{
				year = year + 1900;
			}
			DateTime? modified;
			try
			{
				modified = new DateTime(year, month, day, hour, minute, second);
			}
			catch
			{
				modified = null;
			}
			long size = ParseLong(sizeText);
			FtpItemType type;
			// "*DIR" entries are directories with size 0 and no trailing '/'. Every other object
			// type is a file.
			if (objectType == "*DIR")
			{
				type = FtpItemType.Directory;
				name = name.TrimEnd('/');
				size = 0L;
			}
			else
			{
				type = FtpItemType.File;
			}
			return CreateItem(HHM.EE, name, size, type, false, modified, null, null, null, owner, null);
		}

		/// <summary>
		/// The last resort takes the whole line as a file name when it has no blank or any of the
		/// characters that mark the other formats.
		/// </summary>
		private static FtpItem ParseNameOnly(string line)
		{
			if (line.IndexOfAny(new char[7] { ' ', '$', ':', '[', ']', '<', '>' }) < 0)
			{
				return CreateItem(HHM.N, line, 0L, FtpItemType.File, null, null);
			}
			return null;
		}

		/// <summary>
		/// Convenience overload with no link flag, creation time, permissions, owner or group.
		/// </summary>
		private static FtpItem CreateItem(HHM format, string name, long size, FtpItemType type, DateTime? modified, string symlinkTarget)
		{
			return CreateItem(format, name, size, type, false, modified, null, symlinkTarget, default(FtpItemPermissions?), null, null);
		}

		private static FtpItem CreateItem(HHM format, string name, long size, FtpItemType type, bool isLink, DateTime? modified, DateTime? created, string symlinkTarget, FtpItemPermissions? permissions, string owner, string group)
		{
			// ParseLong's -1 for an unreadable size ends up here as 0.
			if (size < 0)
			{
				size = 0L;
			}
			// An empty name gives null, so Parse moves on to the next format.
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			return new FtpItem(format, name, name, size, type, isLink, modified, created, symlinkTarget, permissions, owner, group);
		}

		public static FtpItem Parse(string line, FtpListingType listingType, FtpSettings settings)
		{
			if (line == null)
			{
				return null;
			}
			// Machine-format lines skip trimming and every other parser, and the current-directory
			// entry is dropped.
			if (listingType == FtpListingType.MachineProcessingList)
			{
				return ParseMlsd(line, false);
			}
			// After trimming, anything shorter than two characters is treated as no entry. The
			// order below matters: '+' lines go to EPLF first, and the more specific formats come
			// before the name-only fallback.
			line = line.Trim();
			if (line.Length < 2)
			{
				return null;
			}
			FtpItem ftpItem = ParseEplf(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			ftpItem = ParseUnix(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			ftpItem = ParseVms(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			ftpItem = ParseDos(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			ftpItem = ParseOs2(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			ftpItem = ParseMvs(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			ftpItem = ParseTandem(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			bool isHeader;
			ftpItem = ParseOftp(line, out isHeader);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			// A header or separator row ends the search before the AS/400 and name-only parsers
			// could take it.
			if (isHeader)
			{
				return null;
			}
			ftpItem = ParseAs400(line, settings);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			ftpItem = ParseNameOnly(line);
			if (ftpItem != null)
			{
				return ftpItem;
			}
			return null;
		}
	}
}
