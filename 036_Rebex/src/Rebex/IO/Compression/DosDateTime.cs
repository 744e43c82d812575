/*
 * Packs a DateTime into the 32-bit DOS date and time used by zip entries, and unpacks it again.
 * Packing clamps values to the range the format can hold. Unpacking rejects impossible fields
 * instead of throwing.
 */
using System;

namespace Rebex.IO.Compression {

	/// <summary>
	/// Used to convert DateTime values between the zip file format and .NET.
	/// </summary>
	internal static class DosDateTime {
		// Used to catch overflow/underflow
		public static readonly DateTime MinDate = new DateTime(1980, 1, 1, 0, 0, 0, 0);
		public static readonly DateTime MaxDate = new DateTime(2107, 12, 31, 23, 59, 58, 0);

		public static uint ToDosDateTime(DateTime dt) {
			if (dt < MinDate) {
				dt = MinDate;
			} else if (dt > MaxDate) {
				dt = MaxDate;
			}

			// Seconds are stored halved in 5 bits, so odd seconds round down. For example,
			// 13:45:31 stores 15 and reads back as 13:45:30.
			return unchecked((uint)(
				  ((dt.Year - 1980) << 25)
				| (dt.Month << 21)
				| (dt.Day << 16)
				| (dt.Hour << 11)
				| (dt.Minute << 5)
				| (dt.Second >> 1)));
		}


		public static bool TryFromDosDateTime(uint value, out DateTime dt) {
			int year = unchecked((int)(value >> 25)) + 1980;
			int month = unchecked((int)(value >> 21) & 15);
			int day = unchecked((int)(value >> 16) & 31);
			int hour = unchecked((int)(value >> 11) & 31);
			int minute = unchecked((int)(value >> 5) & 63);
			int second = unchecked((int)(value & 31)) << 1;

			// Because of short-circuiting, the month is range-checked before DaysInMonth sees it.
			// As a result, 30 February returns false instead of throwing from the DateTime
			// constructor.
			if (month < 1 || (month > 12) || day < 1 || (day > DateTime.DaysInMonth(year, month)) || (hour > 23) || (minute > 59) || (second > 59)) {
				dt = DateTime.MinValue;
				return false;
			}

			dt = new DateTime(year, month, day, hour, minute, second);
			return true;
		}
	}
}
