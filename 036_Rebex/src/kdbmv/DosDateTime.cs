namespace kdbmv {
	using System;

	/// <summary>
	/// DateTime range checker.
	/// </summary>
	internal static class DosDateTime {

		// ZIP date and time limits.
		// Time is in 2-seconds intervals.
		// Year value is 7 bits, month 4 bits, day 5 bits, time is 5+6+5 bits.
		public readonly static DateTime MinValue = new DateTime(1980, 1, 1, 0, 0, 0, 0);
		/// <summary>
		/// 7 bits of year give 1980 plus 0 to 127. Seconds are stored halved, so 58 is the largest
		/// representable value.
		/// </summary>
		public readonly static DateTime MaxValue = new DateTime(1980 + 127, 12, 31, 23, 59, 58, 0);

		/// <summary>
		/// Out-of-range dates are clamped, not rejected. Odd seconds round down, so 10:15:33 is
		/// stored as 10:15:32.
		/// </summary>
		public static uint Pack(DateTime datetime) {

			// fit
			if (datetime < MinValue) {
				datetime = MinValue;
			}
			else if (datetime > MaxValue) {
				datetime = MaxValue;
			}

			// pack
			return (((uint)datetime.Year - 1980) << 25)
				| (uint)datetime.Month << 21
				| (uint)datetime.Day << 16
				| (uint)datetime.Hour << 11
				| (uint)datetime.Minute << 5
				| (uint)(datetime.Second / 2);
		}

		/// <summary>
		/// Returns false on invalid DOS date and time.
		/// </summary>
		public static bool TryUnpack(uint value, out DateTime datetime) {

			// extract
			var year = (value >> 25) + 1980;
			// Months 13 to 15 and day 0 are possible in the bit field, so they are rejected below.
			var month = (int)(value >> 21) & 15;
			var day = (int)(value >> 16) & 31;
			var hour = (int)(value >> 11) & 31;
			var minute = (int)(value >> 5) & 63;
			// Five bits times 2 can reach 62, which is why second > 59 is checked.
			var second = ((int)value & 31) * 2;

			// unpack
			var y = (int)year;
			// The year is at most 1980 + 127 here, which is always valid for DaysInMonth.
			if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(y, month) || hour > 23 || minute > 59 || second > 59) {
				datetime = DateTime.MinValue;
				return false;
			}
			datetime = new DateTime(y, month, day, hour, minute, second);
			return true;
		}
	}
}
