/*
 * Converts between DateTime and the packed 32-bit DOS date and time format, which covers 1980 to
 * 2107 with two-second resolution. Packing clamps values outside that range. Unpacking rejects
 * fields that can't form a valid date.
 */
using System;

namespace sjqkt
{
	internal static class DosDateTime
	{
		public static readonly DateTime MinValue = new DateTime(1980, 1, 1, 0, 0, 0, 0);

		/// <summary>
		/// The seconds end at 58 because only even seconds can be stored.
		/// </summary>
		public static readonly DateTime MaxValue = new DateTime(2107, 12, 31, 23, 59, 58, 0);

		public static uint ToDosDateTime(DateTime value)
		{
			if (value < MinValue)
			{
				value = MinValue;
			}
			else if (value > MaxValue)
			{
				value = MaxValue;
			}
			// Layout from the high bits down: year minus 1980 (7 bits), month (4), day (5), hour
			// (5), minute (6) and seconds halved (5). For example, 1980-01-01 00:00:00 packs to
			// 0x00210000. Odd seconds are rounded down, so 13 seconds comes back as 12.
			return (uint)(((value.Year - 1980) << 25) | (value.Month << 21) | (value.Day << 16) | (value.Hour << 11) | (value.Minute << 5) | (value.Second >> 1));
		}

		public static bool TryFromDosDateTime(uint value, out DateTime result)
		{
			int year;
			int month;
			int day;
			int hour;
			int minute;
			int second;
			unchecked
			{
				year = (int)(value >> 25) + 1980;
				month = (int)((value >> 21) & 0xF);
				day = (int)((value >> 16) & 0x1F);
				hour = (int)((value >> 11) & 0x1F);
				minute = (int)((value >> 5) & 0x3F);
				second = (int)((value & 0x1F) << 1);
			}
			// The year is always between 1980 and 2107, and the month is checked before
			// DaysInMonth is called, so that call cannot throw. Invalid fields yield false and
			// DateTime.MinValue.
			if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) || hour > 23 || minute > 59 || second > 59)
			{
				result = DateTime.MinValue;
				return false;
			}
			result = new DateTime(year, month, day, hour, minute, second);
			return true;
		}
	}
}
