namespace ioqcn
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Specifies item retrieve options.
	/// </summary>
	internal static class ItemRetrieveAction
	{
		/// <summary>
		/// Format of represented dates.
		/// </summary>
		internal const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";

		/// <summary>
		/// Transforms value of <see cref="udkaf"/> to use as item operation actions.
		/// </summary>
		internal static fakai CreateFieldUri(udkaf field)
		{
			// Wraps the field so it can be used as an item operation path.
			return new fakai { rngkf = field };
		}

		internal static lbxay FromString(string value)
		{
			return new lbxay { uppgq = value };
		}

		internal static lbxay FromBoolean(bool value)
		{
			// Uses lowercase "true"/"false" literals; bool.ToString would give "True"/"False".
			return new lbxay { uppgq = value ? "true" : "false" };
		}

		internal static lbxay FromEnum(Enum value)
		{
			// Uses the enum member name, not its numeric value.
			return new lbxay { uppgq = value.ToString() };
		}

		internal static lbxay FromDateTime(DateTime value)
		{
			// Converts to UTC first because the format's literal Z claims UTC; local 2024-01-01
			// 10:00 at UTC+2 becomes "2024-01-01T08:00:00Z".
			return new lbxay { uppgq = value.ToUniversalTime().ToString(DateTimeFormat,
				CultureInfo.InvariantCulture) };
		}

		internal static lbxay FromDate(DateTime value)
		{
			// Drops the time of day before converting, so non-UTC zones can shift the date: local
			// midnight at UTC+2 gives the previous day at 22:00Z.
			return new lbxay { uppgq = value.Date.ToUniversalTime().ToString(DateTimeFormat,
				CultureInfo.InvariantCulture) };
		}

		internal static String FormatDateTime(DateTime value)
		{
			// Same UTC formatting as FromDateTime, but returns the bare string.
			return value.ToUniversalTime().ToString(DateTimeFormat, CultureInfo.InvariantCulture);
		}
	}
}
