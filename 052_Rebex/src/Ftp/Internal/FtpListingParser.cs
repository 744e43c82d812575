using System;
using Rebex.Net;

namespace Ftp.Internal
{
	/// <summary>
	/// Transforms FTP LIST and MLSD responses to FtpItems. 
	/// </summary>
	internal sealed class FtpListingParser
	{
		/// <summary>
		/// Five rows of twelve month abbreviations in different languages; a match at index i maps
		/// to month i % 12 + 1, so every row must keep the January..December column order and null
		/// fills columns a language does not need.
		/// </summary>
		private static string[] months = new string[] {
															"jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec",
															"gen", "fév", "mär", "avr", "mai", "jui", "jui", "aou", "set", "okt", null, "déc", 
															"jän", "fev", "maa", "abr", "maj", "giu", "lug", "ago", null, "out", null, "dez",
															"ene", null, null, null, "mag", null, null, "ago", null, "ott", null, "dic",
															null, null, null, null, "mei", null, null, "ag", null, null, null, "des"
														 };

		/// <summary>
		/// Only static members; the private constructor keeps the class from being instantiated.
		/// </summary>
		private FtpListingParser()
		{
		}

		/// <summary>
		/// Calculates correct year value according to difference between the date time
		/// value in the listing and the current date time.
		/// </summary>
		/// <remarks>Used for systems hiding year field instead of time for recent files.</remarks>
		private static int CalcDateTimeYear(int month, int day)
		{
			int year;
			TimeSpan dif;

			try
			{
				// previous year
				year = DateTime.Now.Year-1;
				// Feb 29 or another impossible date in the previous year throws here, and the
				// catch then falls back to the current year.
				dif = DateTime.Now-(new DateTime(year, month, day));

				// if the date in the previous year is less than 350 days ago, use previous year
				if (dif.TotalDays < 350)
					return year;
			
				// otherwise use current year
				return year+1;
			}
			catch
			{
				return DateTime.Now.Year;
			}
		}

		/// <summary>
		/// Returns -1 for null, for any non-digit character (so signs and separators are rejected)
		/// and for values too large for a long; an empty string also ends up as -1 because
		/// long.Parse throws.
		/// </summary>
		private static long ParseSize(string size)
		{
			if (size == null)
				return -1L;

			for (int i = 0; i < size.Length; i++)
			{
				if (!char.IsDigit(size[i]))
				{
					return -1L;
				}
			}

			try
			{
				return long.Parse(size);
			}
			catch
			{
				return -1L;
			}
		}

		/// <summary>
		/// Same rules as ParseSize but for int: -1 means missing or invalid, so callers must treat
		/// negative results as failure.
		/// </summary>
		private static int ParseInt(string str)
		{
			if (str == null)
				return -1;

			for (int i = 0; i < str.Length; i++)
			{
				if (!char.IsDigit(str[i]))
				{
					return -1;
				}
			}

			try
			{
				return int.Parse(str);
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Returns 0 when the text is not exactly three letters or matches no row; callers use 0 as
		/// "not a month". Lower-casing uses the current culture.
		/// </summary>
		private static int ParseMonth(string month)
		{
			if (month.Length == 3)
			{
				month = month.ToLower();
				for (int i = 0; i < months.Length; i++)
				{
					if (month == months[i])
					{
						return i % 12 + 1;
					}
				}
			}

			return 0; // not found
		}

		/// <summary>
		/// Splits list into space or tab separated fields.
		/// </summary>
		/// <param name="buffer">text to split</param>
		/// <param name="start">start index; receives index of next field or -1 when there are no remaining fields</param>
		/// <returns>parsed field</returns>
		private static string SplitFields(string buffer, ref int start)
		{
			// start is left at -1 whenever no field remains, so a later call with that value also
			// returns null.
			if (start < 0 || start > buffer.Length)
			{
				// out of range
				start = -1;
				return null;
			}
			else if (start == buffer.Length)
			{
				// there are no remaining fields
				start = -1;
				return null;
			}

			// skip whitespace
			while (buffer[start] == ' ' || buffer[start] == '\t')
			{
				start++;
				if (start == buffer.Length)
				{
					start = -1;
					return null;
				}
			}

			int fieldStart = start;

			// parse field
			while (buffer[start] != ' ' && buffer[start] != '\t')
			{
				start++;
				if (start == buffer.Length)
				{
					break;
				}
			}

			// The returned field never contains spaces or tabs; start is left on the separator
			// after it, or at buffer.Length at the end of the line.
			return buffer.Substring(fieldStart, start-fieldStart);
		}

		/// <summary>
		/// EPLF line: '+', comma-terminated facts, then a tab and the name. A line without a tab
		/// yields null so the next format can be tried.
		/// </summary>
		private static FtpItem ParseEpfl(string line)
		{
			if (line[0] != '+')
				return null;

			FtpItemType type = FtpItemType.File;
			long size = 0;
			DateTime lastModified = DateTime.Now;

			int factStart = 1;

			for (int i = 1; i < line.Length; i++)
			{
				if (line[i] == '\t')
				{
					// rest of line is filename
					string name = line.Substring(i+1, line.Length-i-1);

					return CreateItem(ListingFormat.EpLf, name, size, type, lastModified, null);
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
							// An invalid size gives -1 here, which CreateItem turns into 0.
							size = ParseSize(line.Substring(factStart+1, i-factStart-1));
							break;
						case 'm':
							try
							{
								long time = long.Parse(line.Substring(factStart+1, i-factStart-1));
								// Seconds from 0001-01-01 to 1970-01-01; adding it converts the
								// Unix seconds to DateTime ticks, e.g. 0 becomes
								// 621355968000000000 ticks (treated as UTC by ToLocalTime).
								const long TickOffset = 62135596800L;
								time = (time+TickOffset)*TimeSpan.TicksPerSecond;
								lastModified = new DateTime(time).ToLocalTime();
							}
							catch
							{
								// if not a valid datetime, ignore (use previous value)
							}
							break;
					}

					// Facts are only processed when their terminating comma is seen, so a fact
					// directly before the tab without a trailing comma is ignored.
					factStart = i+1;
				}
			}

			// no tab found
			return null;
		}

		/// <summary>
		/// Finds fact list start in line.
		/// </summary>
		/// <param name="line">line to parse</param>
		/// <param name="name">receives item name</param>
		/// <returns>parsed fact list (FACT1=VALUE1;FACT2=VALUE2; format)</returns>
		private static string FindFactList(string line, out string name)
		{
			name = null;

			string result;
			// The first "; " is used, so a name that itself contains "; " stays intact after the
			// first split.
			int nSpace = line.IndexOf("; ");
			if (nSpace == -1) 
			{
				// try the other variant (without a space)
				nSpace = line.IndexOf(' ');
				if (nSpace == -1)
					return null;

				result = line.Substring(0, nSpace) + ";";
				name = line.Substring(nSpace+1, line.Length-nSpace-1);
			}
			else 
			{
				result = line.Substring(0, nSpace);
				name = line.Substring(nSpace+2, line.Length-nSpace-2);
			}

			if (name == "." || name == "..")
				return null;

			return result;
		}

		/// <summary>
		/// Parses the fact list in features usable for machine processing.
		/// </summary>
		/// <param name="line">line to parse</param>
		/// <returns>item if successful, otherwise null</returns>
		internal static FtpItem ParseMlsd(string line)
		{
			string name;
			string factList = FindFactList(line, out name);

			if (factList == null)
				return null;

			long size = 0;
			FtpItemType type = FtpItemType.File;
			DateTime lastModified = DateTime.Now;

			int factStart = 0;

			// Each step moves factStart past the next ';' or to the end, so the loop always ends;
			// a fact without '=' rejects the whole line.
			while (factStart < factList.Length)
			{
				int factNameEnd = factList.IndexOf('=', factStart);
				if (factNameEnd < 0)
					// error parsing line
					return null;

				int factValueEnd = factList.IndexOf(';', factNameEnd);
				if (factValueEnd < 0)
					factValueEnd = factList.Length;

				string factName = factList.Substring(factStart, factNameEnd-factStart).ToLower(System.Globalization.CultureInfo.InvariantCulture);
				string factValue = factList.Substring(factNameEnd+1, factValueEnd-factNameEnd-1);

				factStart = factValueEnd+1;

				switch (factName)
				{
					case "size":
						size = ParseSize(factValue);
						break;
					case "type":
						// Any type other than file or dir, such as cdir, pdir or os.* types, drops
						// the entry.
						switch (factValue.ToLower(System.Globalization.CultureInfo.InvariantCulture))
						{
							case "file": 
								type = FtpItemType.File;
								break;
							case "dir": 
								type = FtpItemType.Directory;
								break;
							default:
								// other types of entries listed by MLSD are ignored, eg pdir, cdir
								return null;
						}
						break;
					case "modify":
						try
						{
							// The value is read as local-kind text and then converted with
							// ToLocalTime; fractional seconds fail the exact format and fall back
							// to the current time.
							lastModified = DateTime.ParseExact(factValue, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture).ToLocalTime();
						}
						catch (FormatException)
						{
							lastModified = DateTime.Now;
						}
						break;
				}
			}

			return CreateItem(ListingFormat.Mlsd, name, size, type, lastModified, null);
		}

		/// <summary>
		/// Gets the type fact of a MLSD line.
		/// </summary>
		/// <param name="line">line to parse</param>
		/// <returns>type if successful, otherwise null</returns>
		internal static string GetMlsdType(string line)
		{
			string name;
			string factList = FindFactList(line, out name);

			if (factList == null)
				return null;

			int factStart = 0;

			while (factStart < factList.Length)
			{
				int factNameEnd = factList.IndexOf('=', factStart);
				if (factNameEnd < 0)
					// error parsing line
					return null;

				int factValueEnd = factList.IndexOf(';', factNameEnd);
				if (factValueEnd < 0)
					factValueEnd = factList.Length;

				string factName = factList.Substring(factStart, factNameEnd-factStart).ToLower(System.Globalization.CultureInfo.InvariantCulture);
				string factValue = factList.Substring(factNameEnd+1, factValueEnd-factNameEnd-1);

				factStart = factValueEnd+1;

				if (factName == "type")
				{
					string type = factValue.ToLower(System.Globalization.CultureInfo.InvariantCulture).Trim();
					if (type == "pdir" || type == "cdir")
					{
						// pdir = parent dir must be discarded
						// cdir must be discarded
						return null;
					}
					if (type.StartsWith("os."))
					{
						// os.unix=slink: ps/whatever; type is os.*
						return "file";
					}

					return type;
				}
			}

			// error parsing type
			return null;
		}

		/// <summary>
		/// Parses the UNIX-style list.
		/// </summary>
		/// <param name="line">line to parse</param>
		/// <returns>item if successful, otherwise null</returns>
		private static FtpItem ParseUnixList(string line)
		{
			// Only lines whose first character is a known Unix type letter are tried, so other
			// formats fall through quickly.
			if ("-bcdlpsI".IndexOf(line[0]) < 0) 
				return null;

			// remove escape sequences (e.g. colored output)

			int openIndex = 0;
			int closeIndex;

			// Each ESC '[' ... 'm' sequence is removed until none remain; an unterminated sequence
			// rejects the line.
			while ((openIndex = line.IndexOf("" + (char)0x1B + "[")) >= 0)
			{
				closeIndex = line.IndexOf('m', openIndex);

				// terminator character not found, error parsing line
				if (closeIndex < 0) 
					return null;

				line = line.Substring(0, openIndex) + line.Substring(closeIndex + 1);
			}

			int cur = 0;
			long size = 0;
			string field;
			int year = 0;
			int month = 0;
			int day = 0;
			int hour = 0;
			int min = 0;
			FtpItemType type;

			// parse item type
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

			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			// number of links/files?
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			/*
				some servers return more informations than just number of link
				like "folder <authority> 0 Mar 01 08:59 ftexplorer"
			*/
			string field1 = null;
			string field2= null;
			string field3 = null;
			string field4 = null;

			// Servers writing "folder" put an extra field before the rest; otherwise the link
			// count field and the next one become candidates for the size.
			if (field.Equals("folder"))
			{
				field = SplitFields(line, ref cur);
				if (field == null)
					return null;
			}
			else
			{
				field3 = field;
				field4 = SplitFields(line, ref cur);
				if (field == null) // error
					return null;
			}

			// Fields before the month slide through field1..field4, so after the loop field3 and
			// field4 hold the two fields right before the month, one of which is usually the size.
			while (true)
			{
				field = SplitFields(line, ref cur);
				if (field == null)
					return null;

				// month?
				month = ParseMonth(field);

				// month, start parsing size/day/time
				if (month != 0)
					break;

				field1 = field2;
				field2 = field3;
				field3 = field4;
				field4 = field;
			}

			// day
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			// day of month
			if (field.Length <= 2)
			{
				day = ParseInt(field);

				// hh:mm
				field = SplitFields(line, ref cur);
				if (field == null)
					return null;

				// no filesize, it is date and time
				field1 = field2;
				field2 = field3;
				field3 = field4;
				field4 = null;
			}
			else
			{
				// year "Jan 12 1923"
				day = ParseInt(field4);
			}

			ParseSize(field1);
			ParseSize(field2);
			long field3Size = ParseSize(field3);
			long field4Size = ParseSize(field4);
			// A size followed by a comma belongs to a device entry ("major, minor"), so such
			// entries get size 0.
			if (field3Size >= 0)
				if (field2 != null && field2.EndsWith(","))
					size = 0;
				else
					size = field3Size;
			else if (field4Size >= 0)
				if (field3 != null && field3.EndsWith(","))
					size = 0;
				else
					size = field4Size;
			else
				size = 0;


			// day of month missing, invalid format
			if (day <= 0)
				return null;
			
			// year or time
			if (field.Length == 4 && field[1] == ':')
			{
				hour = ParseInt(field.Substring(0, 1));
				min = ParseInt(field.Substring(2, 2));
			}
			else if (field.Length == 5 && field[2] == ':')
			{
				hour = ParseInt(field.Substring(0, 2));
				min = ParseInt(field.Substring(3, 2));
			}
			else if (field.Length >= 4)
			{
				year = ParseInt(field);
			}
			else
				return null;
			
			// time without year
			if (year <= 0)
				year = CalcDateTimeYear(month, day);
			
			DateTime dt;
			try
			{
				// An invalid day for the month (e.g. Feb 30) retries with day 1, and only then
				// falls back to now.
				dt = new DateTime(year, month, day, hour, min, 0);
			}
			catch
			{
				try
				{
					dt = new DateTime(year, month, 1, hour, min, 0);
				}
				catch
				{
					dt = DateTime.Now;
				}
			}

			// filename and symlink link
			string name = line.Substring(cur);
			string symlinkLink = null;

			if (type == FtpItemType.Symlink)
			{
				// The last " -> " splits the name from the link target, so a target containing "
				// -> " is cut, while a name containing it is kept.
				cur = name.LastIndexOf(" -> ");
				if (cur > 0)
				{
					symlinkLink = name.Substring(cur+4).Trim();
					name = name.Substring(0, cur);
				}
			}
			
			// trim string:
			// "     .      "->"."
			name = name.Trim();

			if (name.Length == 0)
				// no filename
				return null;

			if (name == "." || name == "..")
				// not valid filenames
				return null;

			return CreateItem(ListingFormat.Unix, name, size, type, dt, symlinkLink);
		}

		/// <summary>
		/// Parses VMS-style list format 
		/// </summary>
		private static FtpItem ParseVmsList(string line)
		{
			int cur = 0;
			string field;
			long size;

			// name and version
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			// strip ".DIR"
			int dirStart = field.IndexOf(";");
			if (dirStart < 0)
				return null;

			string name = field.Substring(0, dirStart);
			FtpItemType type = FtpItemType.File;
			if (name.EndsWith(".DIR"))
			{
				type = FtpItemType.Directory;
				name = name.Substring(0, name.Length-4);
			}

			// size in blocks (blocks have 512 bytes on VMS)
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			size = 0;
			long decsize = ParseSize(field);
			if (decsize >= 0)
			{
				// A plain number counts 512-byte blocks, e.g. 39 gives 19968 bytes; in the
				// "used/allocated" form the value after '/' also counts blocks.
				size = decsize*512;
			}
			else 
			{
				// size field separated by '/'
				dirStart = field.LastIndexOf('/');
				if (dirStart > 0)
				{
					decsize = ParseSize(field.Substring(dirStart+1));
				
					// set the size only when valid
					if (decsize > 0)
						size = decsize*512;
				}
			}

			// A '%' size field carries a server error instead of a size, so the entry is kept with
			// no size or date.
			if (size == 0 && field[0] == '%')
				// no information about the file
				return CreateItem(ListingFormat.VmsError, name, 0, type, DateTime.Now, null);

			// created
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			// parse date format: 20-APR-2002
			String[] dateParts = field.Split(new Char[] {'-'});
			if (dateParts.Length != 3)
				return CreateItem(ListingFormat.VmsError, name, 0, type, DateTime.Now, null);

			int day = ParseInt(dateParts[0]);
			int month = ParseMonth(dateParts[1]);
			int year = ParseInt(dateParts[2]);

			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			// parse time format: 04:29:22
			String[] timeParts = (field+":00").Split(new Char[] {':', '.'});
			if (timeParts.Length < 3 || timeParts.Length > 5)
				return null;

			int h = ParseInt(timeParts[0]);
			int m = ParseInt(timeParts[1]);
			int s = ParseInt(timeParts[2]);

			DateTime dt;
			try
			{
				dt = new DateTime(year, month, day, h, m, s);
			}
			catch
			{
				dt = DateTime.Now;
			}
			return CreateItem(ListingFormat.Vms, name, size, type, dt, null);
		}

		/// <summary>
		/// Parses the Windows-style list.
		/// </summary>
		private static FtpItem ParseWindowsList(string line)
		{
			int cur = 0;
			string field;

			// date (mm-dd-yy)
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			String[] date = field.Split(new Char[] {'-'});
			if (date.Length != 3) // error parsing line
				return null;

			int month = ParseInt(date[0]);
			int day = ParseInt(date[1]);
			int year = ParseInt(date[2]);

			// two-digit years
			if (year < 50)
				// year in 21st century
				year += 2000;
			else if (year < 100)
				// '98, ... are in 20th century
				year += 1900;

			// time (hh:mmvv)
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			bool isPm = false;
			bool hasSuffix = field.EndsWith("M");
			if (hasSuffix)
			{
				isPm = field.EndsWith("PM");
				field = field.Substring(0, field.Length-2);
			}

			String[] time = (field+":00").Split(new Char[] {':'});
			if (time.Length < 3 || time.Length > 4)
				return null;

			int hours = ParseInt(time[0]);
			int mins = ParseInt(time[1]);
			int secs = ParseInt(time[2]);

			// 12 AM maps to 0 and 12 PM to 12 after the PM offset; 24-hour times without the AM/PM
			// suffix skip both steps.
			if (hours == 12 && hasSuffix)
				hours = 0; // 12:00am -> 0:00, 12:00pm -> 12:00
			if (isPm)
				hours += 12;

			// filesize or <DIR>
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			long size = ParseSize(field);
			FtpItemType type;
			// A non-numeric size field (such as "<DIR>") marks a directory.
			if (size < 0)
			{
				size = 0;
				type = FtpItemType.Directory;
			}
			else 
			{
				type = FtpItemType.File;
			}

			DateTime lastAccess;
			try
			{
				lastAccess = new DateTime(year, month, day, hours, mins, secs);
			}
			catch
			{
				lastAccess = DateTime.Now;
			}

			// name
			String name = line.Substring(cur+1).Trim();

			return CreateItem(ListingFormat.Dos, name, size, type, lastAccess, null);
		}

		private static FtpItem ParseIBM4690List(String line)
		{
			int cur = 0;
			String field;

			// filesize
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			long size = ParseSize(field);
			if (size < 0) // error parsing line
				return null;

			FtpItemType type = FtpItemType.File;
			field = SplitFields(line, ref cur);

			String[] date;
			// Fields before the date are skipped until one of eight or ten characters splits into
			// three parts; a line with no such field returns null.
			while (true)
			{
				// some servers return DIR before the date
				if (field == "DIR")
					type = FtpItemType.Directory;

				field = SplitFields(line, ref cur);
				if (field == null)
					return null;

				// date (mm-dd-yy or mm-dd-yyyy)
				if (field.Length == 8 || field.Length == 10)
				{
					date = field.Split(new Char[] {'-'});
					if (date.Length == 3)
						break;
				}
			}

			int month = ParseInt(date[0]);
			int day = ParseInt(date[1]);
			int year = ParseInt(date[2]);

			// two-digit years
			if (year < 50)
				// year in 21st century
				year += 2000;
			else if (year < 100)
				// '98, ... are in 20th century
				year += 1900;

			// time (hh:mm:ss)
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;
			String[] time = (field+":00").Split(new Char[] {':'});
			if (time.Length < 3 || time.Length > 4)
				return null;

			int hours = ParseInt(time[0]);
			int mins = ParseInt(time[1]);
			int secs = ParseInt(time[2]);

			DateTime lastAccess;
			try
			{
				lastAccess = new DateTime(year, month, day, hours, mins, secs);
			}
			catch
			{
				lastAccess = DateTime.Now;
			}

			// name
			String name = line.Substring(cur+1).Trim();

			return CreateItem(ListingFormat.Ibm4690, name, size, type, lastAccess, null);
		}

		private static FtpItem ParseZosDatasetName(string line)
		{
			int cur = 0;
			String field;

			// volume
			field = SplitFields(line, ref cur);
			if (field == null)
				return null;

			// unit
			String field2 = SplitFields(line, ref cur);
			if (field2 == null)
				return null;

			// referred
			String field3 = SplitFields(line, ref cur);
			if (field3 == null)
				return null;

			// The column header line of a dataset listing is skipped.
			if (field == "Volume" && field2 == "Unit" && field3 == "Referred")
				// header
				return null;

			if (field3.Length != 10)
				// date (yyyy-mm-dd) field
				return null;

			// dataset organization is the next to last field, dataset name the last one
			String dsname = null;
			String dsorg = null;
			// After the loop dsname holds the last field and dsorg the one before it.
			while ((field = SplitFields(line, ref cur)) != null)
			{
				dsorg = dsname;
				dsname = field;
			}

			switch (dsorg)
			{
				case "PS":
				case "PO":
				case "PO-E":
					break;
				default:
					// not PS, PO or PO-E
					return null;
			}


			if (!field3.StartsWith("20") && !field3.StartsWith("19"))
				// invalid year
				return null;

			return new FtpItem(ListingFormat.Zos, dsname, 0, FtpItemType.File, DateTime.Now, null, null, null, null);
		}

		/// <summary>
		/// Last resort: a line with none of these characters is taken as a bare file name with no
		/// size or date.
		/// </summary>
		private static FtpItem ParseUnknown(string line)
		{
			// lines containing these characters are not plain names
			if (line.IndexOfAny(new char[] {' ', '$', ':', '[', ']', '<', '>'}) >= 0)
				return null;

			return CreateItem(ListingFormat.Unknown, line, 0, FtpItemType.File, DateTime.Now, null);
		}

		private static FtpItem CreateItem(ListingFormat type, string name, long size, FtpItemType itemType, DateTime lastModified, string symlinkTarget)
		{
			// Negative sizes from failed parsing are stored as 0.
			if (size < 0)
				size = 0;

			if (name == null || name.Length == 0)
				// in some cases the filename is null or empty. no need to process
				return null;

			return new FtpItem(type, name, size, itemType, lastModified, symlinkTarget, null, null, null);
		}

		/// <summary>
		/// Determines which server is this listing sent from and parse the listing.
		/// </summary>
		/// <param name="line"></param>
		/// <returns>FtpItem which the server has returned, or <b>null</b> in case that the type was
		/// not recognized.</returns>
		public static FtpItem Parse(string line)
		{
			return Parse(line, FtpListingType.List);
		}

		/// <summary>
		/// Determines which server is supposed to return this listing and parse the listing.
		/// </summary>
		/// <param name="line"></param>
		/// <param name="listingType">Expected type of listing (see FtpListingType for more information)</param>
		/// <returns>FtpItem which the server has returned, or <b>null</b> in case that the type was
		/// not recognized.</returns>
		public static FtpItem Parse(string line, FtpListingType listingType)
		{
			if (line == null)
				return null;

			if (listingType == FtpListingType.MachineProcessingList)
			{
				// a MLSD listing: "size=8192; modify=20030702005740; type=file; unix.mode=0664; file1.zip"
				return ParseMlsd(line);
			}

			// MLSD lines are not trimmed, because their names may carry significant spaces; other
			// formats are trimmed before detection.
			line = line.Trim();
			if (line.Length < 2)
			{
				// too short line, cannot be parsed anyway
				return null;
			}

			// recognize the listing type
			FtpItem file;

			// EPLF "+/,,m1099729975,r,s512,\tcgi-bin"
			file = ParseEpfl(line);
			if (file != null)
				return file;

			// LIST: "drwxrwxrwx   1 user     group               0 Mar  2  2004 pub"
			file = ParseUnixList(line);
			if (file != null)
				return file;

			// VMS "ULTRIX-CHROOT.DIR;1        39  29-APR-2003 20:10  [SERVICES.CHROOT]          (RWE,RWE,RE,RE)"
			file = ParseVmsList(line);
			if (file != null)
				return file;

			// LIST: "06-15-09  12:00AM                 2344 report.pdf"
			file = ParseWindowsList(line);
			if (file != null)
				return file;

			file = ParseIBM4690List(line);
			if (file != null)
				return file;

			// Zos: Volume Unit    Referred Ext Used Recfm Lrecl BlkSz Dsorg Dsname
			file = ParseZosDatasetName(line);
			if (file != null)
				return file;

			file = ParseUnknown(line);
			if (file != null)
				return file;

			return null;
		}
	}
}
