/*
 * Converts between DateTime and the packed 32-bit DOS date-time layout, which holds 1980 through
 * 2107 at two-second resolution. ilzpo clamps and packs, and awgug unpacks and rejects field
 * values that form no real date.
 */
using System;

namespace idwzl
{
	internal static class opiof
	{
		public static readonly DateTime ysdfg = new DateTime(1980, 1, 1, 0, 0, 0, 0);

		public static readonly DateTime lseua = new DateTime(2107, 12, 31, 23, 59, 58, 0);

		public static uint ilzpo(DateTime value)
		{
			if (value < ysdfg)
			{
				value = ysdfg;
			}
			else if (value > lseua)
			{
				value = lseua;
			}
			// Year offset occupies bits 25-31, month 21-24, day 16-20, hour 11-15, minute 5-10,
			// and halved seconds 0-4. So 2020-06-15 13:45:31 packs year 40 and second 15, losing
			// the odd second and all milliseconds.
			return (uint)(((value.Year - 1980) << 25) | (value.Month << 21) | (value.Day << 16) | (value.Hour << 11) | (value.Minute << 5) | (value.Second >> 1));
		}

		public static bool awgug(uint dosTime, out DateTime result)
		{
			int year = (int)(dosTime >> 25) + 1980;
			int month = (int)((dosTime >> 21) & 0xF);
			int day = (int)((dosTime >> 16) & 0x1F);
			int hour = (int)((dosTime >> 11) & 0x1F);
			int minute = (int)((dosTime >> 5) & 0x3F);
			int second = (int)((dosTime & 0x1F) << 1);
			// Month is tested first because DaysInMonth throws for a month outside 1-12. Seconds
			// can decode to as much as 62, hence the 59 limit. The 7-bit year always lands in
			// 1980-2107.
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
