using System;

namespace Rebex.Utils
{
	/// <summary>
	/// Helper functions for conversions to/from OLE Automation types.
	/// </summary>
	internal static class OAHelper
	{
		/// <summary>
		/// Converts an OLE Automation currency type to a decimal.
		/// </summary>
		public static decimal OACurrencyToDecimal(long value)
		{
			// The value counts ten-thousandths, so 12345 becomes 1.2345m.
			return Decimal.FromOACurrency(value);
		}

		/// <summary>
		/// Converts an OLE Automation time to a <see cref="System.DateTime"/> type.
		/// </summary>
		public static DateTime OADateToDateTime(double value)
		{
			// Throws ArgumentException for values outside the OLE Automation date range.
			return DateTime.FromOADate(value);
		}

		/// <summary>
		/// Converts a decimal to an OLE Automation currency type.
		/// </summary>
		public static long DecimalToOACurrency(decimal value)
		{
			// Scales by 10,000, so 1.2345m gives 12345. Out-of-range values throw
			// OverflowException.
			return Decimal.ToOACurrency(value);
		}

		/// <summary>
		/// Converts a <see cref="System.DateTime"/> to an OLE Automation Date type.
		/// </summary>
		public static double DateTimeToOADate(DateTime value)
		{
			return value.ToOADate();
		}
	}
}
