/*
 * Packs a DateTime into the 32-bit DOS date and time layout and unpacks it, clamping input to the
 * range that layout can hold.
 */
using System;

namespace gxmkg
{
	internal static class ogyzz
	{
		public static uint ToDosDateTime(DateTime time)
		{
			if (time < MinDosDate)
				time = MinDosDate;
			else if (time > MaxDosDate)
				time = MaxDosDate;

			// Year minus 1980 goes in bits 25 to 31, followed by month, day, hour, minute and
			// halved seconds. For example, 2024-03-15 10:30:45 stores year 44 and second 22, so
			// odd seconds are lost.
			return (uint)(((time.Year - 1980) << 25)
				| (time.Month << 21)
				| (time.Day << 16)
				| (time.Hour << 11)
				| (time.Minute << 5)
				| (time.Second >> 1));
		}

		public static bool TryFromDosDateTime(uint value, out DateTime time)
		{
			int year = (int)(value >> 25) + 1980;
			int month = (int)(value >> 21) & 15;
			int day = (int)(value >> 16) & 31;
			int hour = (int)(value >> 11) & 31;
			int minute = (int)(value >> 5) & 63;
			int second = ((int)value & 31) << 1;

			if (month < 1 || month > 12
				|| day < 1 || day > DateTime.DaysInMonth(year, month)
				|| hour > 23 || minute > 59 || second > 59)
			{
				time = DateTime.MinValue;
				return false;
			}

			time = new DateTime(year, month, day, hour, minute, second);
			return true;
		}

		public static readonly DateTime MinDosDate = new DateTime(1980, 1, 1, 0, 0, 0, 0);

		public static readonly DateTime MaxDosDate = new DateTime(2107, 12, 31, 23, 59, 58, 0);
	}
}
