namespace Rebex.IO.Compression {
	using System;

	/// <summary>
	/// [Internal] Helper class for date-time conversions between <see cref="DateTime"/> and MS-DOS format.
	/// </summary>
	internal static class VDE {
		/// <summary>
		/// The least-allowed value of <see cref="DateTime"/>, 1980-01-01 00:00:00 (yyyy-MM-dd HH:mm:ss)
		/// </summary>
		public static readonly DateTime LowestDateTime = new DateTime(1980, 1, 1, 0, 0, 0, 0);
		/// <summary>
		/// The biggest allowed value of <see cref="DateTime"/>, 2107-12-31 23:59:58 (yyyy-MM-dd HH:mm:ss)
		/// </summary>
		public static readonly DateTime HighestDateTime = new DateTime(2107, 12, 31, 23, 59, 58, 0);

		/// <summary>
		/// Converts date-time value to MS-DOS format.
		/// </summary>
		/// <param name="dateTime">Value to convert.</param>
		/// <returns>Value in MS-DOS format.</returns>
		public static uint ToDateTimeDos(DateTime dateTime) {
			// Out-of-range values are clamped, not rejected. The 7-bit year field spans 1980 to
			// 2107, and seconds are stored halved, so 59 cannot be kept and 58 is the highest.
			if (dateTime < LowestDateTime) {
				dateTime = LowestDateTime;
			}
			else if (dateTime > HighestDateTime) {
				dateTime = HighestDateTime;
			}

			// Layout from the top bit: year-1980 (7 bits), month (4), day (5), hour (5), minute
			// (6), seconds/2 (5). E.g. 2024-03-15 10:30:45 gives 0x586F53D6. Odd seconds round
			// down, so 45 reads back as 44. DateTime.Kind is ignored.
			return unchecked(
				(((uint) (dateTime.Year - 1980)) << 25) |
				(((uint) dateTime.Month) << 21) |
				(((uint) dateTime.Day) << 16) |
				(((uint) dateTime.Hour) << 11) |
				(((uint) dateTime.Minute) << 5) |
				(((uint) dateTime.Second) >> 1));
		}

		/// <summary>
		/// Converts date-time value from the MS-DOS format to <see cref="DateTime"/> value.
		/// </summary>
		/// <param name="dateTime">Value to convert.</param>
		/// <returns><value>False</value> if the value in <paramref name="dateTime"/> is invalid.</returns>
		public static bool FromDateTimeDos(uint dateTime, out DateTime value) {
			int year = (int) unchecked(((dateTime >> 25) & 127) + 1980);
			int month = (int) unchecked((dateTime >> 21) & 15);
			int day = (int) unchecked((dateTime >> 16) & 31);
			int hour = (int) unchecked((dateTime >> 11) & 31);
			int minute = (int) unchecked((dateTime >> 5) & 63);
			// Five bits doubled allow up to 62, hence the second > 59 check below.
			int second = (int) unchecked((dateTime & 31) << 1);

			// Month is checked before DaysInMonth runs, because DaysInMonth throws for months
			// outside 1 to 12, so keep this order. The year is always 1980 to 2107 and needs no
			// check.
			if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) ||
				hour > 23 || minute > 59 || second > 59) {
				value = DateTime.MinValue;
				return false;
			}

			value = new DateTime(year, month, day, hour, minute, second);
			return true;
		}
	}
}
