/*
 * Gets the current time from a Daytime server through the TimeBase base class, and parses the
 * server's free-form text reply into a DateTime. ParseResponse does one ReceiveResponse into a
 * 1024-byte buffer, decodes it as ASCII and hands the text to Parse. Parse keeps the first line,
 * splits it into tokens and sorts each token by shape into day, year, month, time, zone,
 * milliseconds or weekday, using the small TryParse helpers. The Rebex.Legacy extension classes
 * forward the Begin/End calls to the matching Ntp and TimeBase instance methods.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Globalization;
namespace Rebex.Net
{
	public class Daytime : TimeBase
	{
		/// <summary>
		/// Used by the one-argument constructor and by SynchronizeSystemClock(string).
		/// </summary>
		public const int DefaultPort = 13;
		public Daytime(string serverName) : this(serverName, DefaultPort)
		{
		}
		public Daytime(string serverName, int serverPort) : base(serverName, serverPort)
		{
		}
		/// <summary>
		/// Reads and writes the tcpMode flag of the base class; the static SynchronizeSystemClock
		/// overloads without this argument pass true.
		/// </summary>
		public bool UseTcp
		{
			get { return tcpMode; }
			set { tcpMode = value; }
		}
		/// <summary>
		/// Only the first read bytes are decoded, so the reply must fit in a single receive of at
		/// most 1024 bytes.
		/// </summary>
		internal override DateTime ParseResponse(Socket socket)
		{
			byte[] buffer = new byte[1024];
			int read = ReceiveResponse(socket, buffer, null);
			return Parse(EncodingTools.ASCII.GetString(buffer, 0, read));
		}
		/// <summary>
		/// The platform check runs before any connection object is created, so an unsupported
		/// platform fails without network traffic.
		/// </summary>
		public static void SynchronizeSystemClock(string serverName, int serverPort, bool useTcp)
		{
			if (lagni.rcruk.xwgkm)
			{
				throw new NotSupportedException("Method is not supported on this platform.");
			}
			Daytime daytime = new Daytime(serverName, serverPort);
			daytime.UseTcp = useTcp;
			daytime.SynchronizeSystemClock();
		}
		public static void SynchronizeSystemClock(string serverName, int serverPort)
		{
			SynchronizeSystemClock(serverName, serverPort, true);
		}
		public static void SynchronizeSystemClock(string serverName)
		{
			SynchronizeSystemClock(serverName, DefaultPort);
		}
		/// <summary>
		/// Parse keeps only the text before the first of these characters, that is, the first line.
		/// </summary>
		static char[] _daytimeLineSeps = new char[]
{
			'\r',
			'\n',
			'\0'
};
		/// <summary>
		/// Returns -1 unless the string is 1 to 4 digit characters, so int.Parse never sees a sign
		/// or an overflowing value; "2024" gives 2024 and "12345" gives -1.
		/// </summary>
		static int ParseNumber(string number)
		{
			if (number.Length < 1 || number.Length > 4)
			{
				return -1;
			}
			for (int i = 0; i < number.Length; i++)
			{
				if (!char.IsDigit(number[i]))
				{
					return -1;
				}
			}
			return int.Parse(number, CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Accepts exactly a sign followed by HHMM, so "-0130" gives minus 1 hour 30 minutes and
		/// "0130" or "+130" give null.
		/// </summary>
		static TimeSpan? TryParseDaytimeZoneOffset(string daytime)
		{
			if (daytime.Length != 5)
			{
				return null;
			}
			bool negative = false;
			if (daytime[0] == '-')
			{
				negative = true;
			}
			else if (daytime[0] != '+')
			{
				return null;
			}
			int hours = ParseNumber(daytime.Substring(1, 2));
			int minutes = ParseNumber(daytime.Substring(3, 2));
			if (hours < 0 || hours > 23)
			{
				return null;
			}
			if (minutes < 0 || minutes > 59)
			{
				return null;
			}
			TimeSpan result = new TimeSpan(hours, minutes, 0);
			if (negative)
			{
				result = result.Negate();
			}
			return result;
		}
		/// <summary>
		/// Only the first three letters count, case-insensitively, so "Tuesday" gives 3; Sunday is
		/// 1 and 0 means not a weekday. Parse uses this only to accept the token.
		/// </summary>
		static int TryParseWeekday(string weekday)
		{
			if (weekday.Length < 3)
			{
				return 0;
			}
			weekday = weekday.Substring(0, 3).ToLowerInvariant();
			switch (weekday)
			{
			case "sun":
				return 1;
			case "mon":
				return 2;
			case "tue":
				return 3;
			case "wed":
				return 4;
			case "thu":
				return 5;
			case "fri":
				return 6;
			case "sat":
				return 7;
			default:
				return 0;
			}
		}
		/// <summary>
		/// Only the first three letters count, so "September" gives 9; 0 means no month name.
		/// </summary>
		static int TryParseMonth(string month)
		{
			if (month.Length < 3)
			{
				return 0;
			}
			month = month.Substring(0, 3).ToLowerInvariant();
			switch (month)
			{
			case "jan":
				return 1;
			case "feb":
				return 2;
			case "mar":
				return 3;
			case "apr":
				return 4;
			case "may":
				return 5;
			case "jun":
				return 6;
			case "jul":
				return 7;
			case "aug":
				return 8;
			case "sep":
				return 9;
			case "oct":
				return 10;
			case "nov":
				return 11;
			case "dec":
				return 12;
			default:
				return 0;
			}
		}
		/// <summary>
		/// Reads an eight-character yy-mm-dd date with the year taken as 2000 plus yy, so
		/// "24-03-15" gives 15 March 2024.
		/// </summary>
		static DateTime? TryParseAscTimeDate(string date)
		{
			if (date.Length != 8)
			{
				return null;
			}
			string[] field = date.Split('-');
			if (field.Length != 3)
			{
				return null;
			}
			int year = ParseNumber(field[0]);
			int month = ParseNumber(field[1]);
			int day = ParseNumber(field[2]);
			if (year < 0 || year > 99)
			{
				return null;
			}
			if (month < 1 || month > 12)
			{
				return null;
			}
			if (day < 1 || day > 31)
			{
				return null;
			}
			return new DateTime(2000 + year, month, day);
		}
		/// <summary>
		/// Needs exactly one dot, a whole part of 0 to 999 and a fraction of at most four digits;
		/// "123.45" gives 123.45. NaN signals that the token is not a millisecond value.
		/// </summary>
		static double TryParseMilliseconds(string value)
		{
			string[] parts = value.Split('.');
			if (parts.Length != 2)
			{
				return double.NaN;
			}
			int integer = ParseNumber(parts[0]);
			int fraction = ParseNumber(parts[1]);
			if (integer < 0 || integer > 999)
			{
				return double.NaN;
			}
			if (fraction < 0)
			{
				return double.NaN;
			}
			return double.Parse(value, CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Splits on ':' and '-', so "12:34:56-UTC" gives 12:34:56 and zone "UTC". The zone is
		/// assigned before the count check, so it can be set even when false is returned.
		/// </summary>
		static bool TryParseTime(string value, out TimeSpan time, out string zone)
		{
			time = TimeSpan.Zero;
			string[] parts = value.Split(new char[]
			{
				':',
				'-'
			});
			if (parts.Length == 4)
			{
				zone = parts[3];
			}
			else
			{
				zone = null;
			}
			if (parts.Length < 3 || parts.Length > 4)
			{
				return false;
			}
			int hours = ParseNumber(parts[0]);
			int minutes = ParseNumber(parts[1]);
			int seconds = ParseNumber(parts[2]);
			if (hours < 0 || hours > 23)
			{
				return false;
			}
			if (minutes < 0 || minutes > 59)
			{
				return false;
			}
			if (seconds < 0 || seconds > 59)
			{
				return false;
			}
			time = new TimeSpan(hours, minutes, seconds);
			return true;
		}
		/// <summary>
		/// Drops any text from '(' on, so "EST(x)" is read as "EST". The result is whole hours east
		/// of UTC; int.MinValue means unknown.
		/// </summary>
		static int TryParseTimeZone(string zone)
		{
			int parenIdx = zone.IndexOf('(');
			if (parenIdx >= 0)
			{
				zone = zone.Substring(0, parenIdx);
			}
			switch (zone.ToUpperInvariant())
			{
			case "UT":
			case "UTC":
			case "GMT":
				return 0;
			case "AST":
				return -4;
			case "ADT":
				return -3;
			case "EST":
				return -5;
			case "EDT":
				return -4;
			case "CST":
				return -6;
			case "CDT":
				return -5;
			case "MST":
				return -7;
			case "MDT":
				return -6;
			case "PST":
				return -8;
			case "PDT":
				return -7;
			case "CET":
				return 1;
			case "CEST":
				return 2;
			default:
				return int.MinValue;
			}
		}
		public static DateTime Parse(string daytime)
		{
			int sepIdx = daytime.IndexOfAny(_daytimeLineSeps);
			if (sepIdx == 0)
			{
				if (daytime.Length == 0)
				{
					throw new Exception("Empty daytime value.");
				}
			}
			else if (sepIdx > 0)
			{
				daytime = daytime.Substring(0, sepIdx);
			}
			// Commas and spaces both separate tokens, so ", " yields an empty token that the loop
			// skips.
			string[] items = daytime.Split(new char[]
			{
				',',
				' '
			});
			int day = 0;
			int month = 0;
			int year = -1;
			TimeSpan? time;
			time = null;
			double milliseconds = 0.0;
			TimeSpan? zone;
			zone = null;
			bool error = false;
			for (int i = 0; i < items.Length; i++)
			{
				string item = items[i];
				if (item.Length != 0 && !item.StartsWith("\n", StringComparison.Ordinal) && item != "*")
				{
					int number = ParseNumber(item);
					if (number >= 0)
					{
						// The first plain number is the day and the second the year; later numbers
						// from 0 to 99 are accepted and ignored.
						if (day == 0)
						{
							if (number < 1 || number > 31)
							{
								error = true;
								break;
							}
							day = number;
							continue;
						}
						else if (year == -1)
						{
							if (number >= 3000)
							{
								error = true;
								break;
							}
							// Two-digit years pivot at 50: 24 becomes 2024 and 75 becomes 1975.
							// Longer years below 1950 or from 3000 up are rejected.
							if (number < 100)
							{
								if (number < 50)
								{
									number = 2000 + number;
								}
								else
								{
									number = 1900 + number;
								}
							}
							else if (number < 1950)
							{
								error = true;
								break;
							}
							year = number;
							continue;
						}
						else if (number < 0 || number > 99)
						{
							error = true;
							break;
						}
						continue;
					}
					// Month names are tried only until a month is found; the yy-mm-dd form is
					// tried only before any day or year is seen.
					if (month == 0)
					{
						number = TryParseMonth(item);
						if (number > 0)
						{
							month = number;
							continue;
						}
						else if (year == -1 && day == 0)
						{
							DateTime? date = TryParseAscTimeDate(item);
							if (date != null)
							{
								year = date.Value.Year;
								month = date.Value.Month;
								day = date.Value.Day;
								continue;
							}
						}
					}
					string zoneName;
					if (time == null)
					{
						TimeSpan timeItem;
						// If the time carried a zone suffix, the suffix replaces the token and
						// falls through to zone parsing.
						if (TryParseTime(item, out timeItem, out zoneName))
						{
							time = timeItem;
							if (zoneName != null)
							{
								item = zoneName;
							}
							else
							{
								continue;
							}
						}
					}
					// A named zone is tried first, then a numeric +HHMM or -HHMM offset.
					if (zone == null)
					{
						int offset = TryParseTimeZone(item);
						if (offset > int.MinValue)
						{
							zone = new TimeSpan(offset, 0, 0);
							continue;
						}
					}
					if (zone == null && (zone = TryParseDaytimeZoneOffset(item)) != null)
					{
						continue;
					}
					// Any other token must be milliseconds or a weekday; anything else stops
					// parsing with an error.
					double milli = TryParseMilliseconds(item);
					if (!double.IsNaN(milli))
					{
						milliseconds = milli;
					}
					else
					{
						number = TryParseWeekday(item);
						if (number <= 0)
						{
							error = true;
							break;
						}
					}
				}
			}
			// The day, month and year are all required; the time, zone and milliseconds are
			// optional.
			if (year == -1)
			{
				error = true;
			}
			if (month == 0)
			{
				error = true;
			}
			if (day == 0)
			{
				error = true;
			}
			if (error)
			{
				// CR and LF are shown escaped so the message stays on one line.
				throw new TimeException(StringUtil.Format("Unsupported daytime format ('{0}').", daytime.Replace("\n", "\\n").Replace("\r", "\\r")));
			}
			// Without a zone the values are kept as given, with kind Unspecified.
			if (zone == null)
			{
				DateTime result = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Unspecified);
				if (time != null)
				{
					result = result.Add(time.Value);
				}
				result = result.AddMilliseconds(milliseconds);
				return result;
			}
			// The zone offset is subtracted to reach UTC, so "10:00 EST" (offset -5) becomes 15:00
			// UTC, which is then returned in local time.
			DateTime utc = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Utc);
			if (time != null)
			{
				utc = utc.Add(time.Value);
			}
			utc = utc.Add(-zone.Value);
			utc = utc.AddMilliseconds(milliseconds);
			return utc.ToLocalTime();
		}
	}
}
namespace Rebex.Legacy
{
	/// <summary>
	/// Each method only forwards to the instance method of the same name.
	/// </summary>
	public static class NtpExtensions
	{
		public static IAsyncResult BeginGetTime(this Rebex.Net.Ntp instance, AsyncCallback callback, object state)
		{
			return instance.BeginGetTime(callback, state);
		}
		public static Rebex.Net.NtpResponse EndGetTime(this Rebex.Net.Ntp instance, IAsyncResult asyncResult)
		{
			return instance.EndGetTime(asyncResult);
		}
	}
	public static class TimeBaseExtensions
	{
		public static IAsyncResult BeginGetTime(this Rebex.Net.TimeBase instance, AsyncCallback callback, object state)
		{
			return instance.BeginGetTime(callback, state);
		}
		public static DateTime EndGetTime(this Rebex.Net.TimeBase instance, IAsyncResult asyncResult)
		{
			return instance.EndGetTime(asyncResult);
		}
		public static IAsyncResult BeginSynchronizeSystemClock(this Rebex.Net.TimeBase instance, AsyncCallback callback, object state)
		{
			return instance.BeginSynchronizeSystemClock(callback, state);
		}
		public static void EndSynchronizeSystemClock(this Rebex.Net.TimeBase instance, IAsyncResult asyncResult)
		{
			instance.EndSynchronizeSystemClock(asyncResult);
		}
	}
}
