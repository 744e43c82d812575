// Written from its callers (the SFTP attributes in Rebex.Net.Protocols and the SCP command): no file
// declares RZA. Unix times: whole seconds since 1970-01-01 UTC and the nanoseconds past them.
using System;
using System.Globalization;

namespace Rebex
{
	internal static class RZA
	{
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		private static DateTime ToUtc(DateTime time)
		{
			return time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : time;
		}

		/// <summary>
		/// Whole seconds since the epoch.
		/// </summary>
		public static long ToSeconds(DateTime time)
		{
			return (long)Math.Floor((ToUtc(time) - Epoch).TotalSeconds);
		}

		/// <summary>
		/// Nanoseconds past the whole second.
		/// </summary>
		public static int GetNanoseconds(DateTime time)
		{
			long ticks = (ToUtc(time) - Epoch).Ticks % TimeSpan.TicksPerSecond;
			if (ticks < 0)
				ticks += TimeSpan.TicksPerSecond;
			return (int)(ticks * 100);
		}

		public static DateTime FromSeconds(long seconds, int nanoseconds)
		{
			return Epoch.AddSeconds(seconds).AddTicks(nanoseconds / 100);
		}

		/// <summary>
		/// Parses a decimal count of seconds since the epoch.
		/// </summary>
		public static bool TryParse(string text, out DateTime time)
		{
			long seconds;
			if (!long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out seconds))
			{
				time = DateTime.MinValue;
				return false;
			}

			time = FromSeconds(seconds, 0);
			return true;
		}
	}
}
