// Written from its callers (the SFTP subsystem LFM for its long names, the shell's "ls" in ENA):
// no file declares AZA. It writes the "ls -l" lines as the listing helpers of the other folders do
// (oflwg/yfmli.cs, xaaom/zlphc.cs), for the items JPA of the file system interface MPA.
using System;
using System.Globalization;
using System.Text;
using Rebex.IO;

namespace Rebex
{
	internal static class AZA
	{
		public static string I(JPA item, DateTime now, bool compensateDaylightSaving, string owner, int detailLevel)
		{
			StringBuilder builder = new StringBuilder();
			I(builder, item, now, compensateDaylightSaving, owner, detailLevel);
			return builder.ToString();
		}

		/// <summary>
		/// Appends one listing line in the style of "ls -l": detail level 0 writes the name alone,
		/// 1 the long form and 2 the long form with full times.
		/// </summary>
		public static void I(StringBuilder builder, JPA item, DateTime now, bool compensateDaylightSaving, string owner, int detailLevel)
		{
			if (detailLevel > 0)
			{
				int linkCount = 1;
				switch (item.O)
				{
					case CPA.Directory:
						builder.Append("drwx------ ");
						linkCount = 2;
						break;
					case CPA.File:
						if ((item.C & TPA.I) == 0)
							builder.Append("-rw------- ");
						else
							builder.Append("-r-------- ");
						break;
					case CPA.Device:
						builder.Append("b--------- ");
						break;
					default:
						builder.Append("---------- ");
						break;
				}
				builder.AppendFormat(CultureInfo.InvariantCulture, "{0} {1} {2} ", linkCount, owner, "users");
				builder.Append(item.J.ToString(CultureInfo.InvariantCulture).PadLeft(10));
				builder.Append(' ');

				DateTime modifiedUtc = item.Z;
				DateTime time = modifiedUtc.ToLocalTime();
				// Clients that apply daylight saving themselves get the time an hour earlier.
				if (compensateDaylightSaving && time.IsDaylightSavingTime())
					time = time.AddHours(-1.0);

				if (detailLevel > 1)
				{
					long offsetMinutes = (time.Ticks - modifiedUtc.Ticks) / TimeSpan.TicksPerMinute;
					bool positive = offsetMinutes >= 0;
					offsetMinutes = Math.Abs(offsetMinutes);
					builder.AppendFormat(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fffffff00} ", time);
					builder.AppendFormat(CultureInfo.InvariantCulture, "{0}{1:D2}{2:D2} ", positive ? '+' : '-', offsetMinutes / 60, offsetMinutes % 60);
				}
				else if (now.Year == time.Year && (now - time).Duration().TotalDays < 180.0)
				{
					builder.AppendFormat(CultureInfo.InvariantCulture, "{0:MMM dd HH:mm} ", time);
				}
				else
				{
					builder.AppendFormat(CultureInfo.InvariantCulture, "{0:MMM dd  yyyy} ", time);
				}
			}

			// Control characters become '?', so a name cannot break the line or the terminal.
			foreach (char c in item.T)
			{
				if (c < ' ' || (c >= '\u007f' && c < '\u00a0'))
					builder.Append('?');
				else if (c == '\u00a0')
					builder.Append(' ');
				else if (c != '\u00ad')
					builder.Append(c);
			}
		}
	}
}
