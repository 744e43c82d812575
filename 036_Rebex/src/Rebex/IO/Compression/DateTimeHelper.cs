/*
 * Converts between DateTime and a packed 32-bit date-time holding the year offset from 1980,
 * month, day, hour, minute and halved seconds in separate bit fields.
 */
using System;

namespace Rebex.IO.Compression
{
	internal static class DateTimeHelper
	{
		public static readonly DateTime MinDate = new DateTime(1980, 1, 1, 0, 0, 0, 0);
		public static readonly DateTime MaxDate = new DateTime(2107, 12, 31, 23, 59, 58, 0);

		public static UInt32 ToUint(DateTime dateTime)
		{
			// Clamping keeps the year offset within its 7 bits; halving seconds drops their low
			// bit, so 59 reads back as 58.
			if (dateTime < MinDate) dateTime = MinDate;
			else if (dateTime > MaxDate) dateTime = MaxDate;

			return (uint)(((dateTime.Year - 1980) << 25) | (dateTime.Month << 21) | (dateTime.Day << 16) |
				(dateTime.Hour << 11) | (dateTime.Minute << 5) | (dateTime.Second >> 1));
		}

		public static bool TryParse(UInt32 dateTime, out DateTime result)
		{
			int year = ((int)(dateTime >> 25)) + 1980;
			int month = ((int)(dateTime >> 21)) & 15;
			int day = ((int)(dateTime >> 16)) & 31;
			int hours = ((int)(dateTime >> 11)) & 31;
			int minutes = ((int)(dateTime >> 5)) & 63;
			int seconds = ((int)(dateTime)) & 31;
			seconds <<= 1;

			// Fields that fit their bits can still be impossible, such as month 0 or April 31, so
			// each is range-checked before the DateTime constructor could throw.
			if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) || hours > 23 || minutes > 59 || seconds > 59)
			{
				// invalid date
				result = DateTime.MinValue;
				return false;
			}
			result = new DateTime(year, month, day, hours, minutes, seconds);
			return true;
		}
	}
}
