using System;
using System.Globalization;
using Rebex.Net;
using Rebex;

namespace gnyis
{
	/// <summary>
	/// Generates standard XML constructs and XML values (if applicable).
	/// </summary>
	internal static class XmlValues
	{
		/// <summary>
		/// The trailing Z is a literal, so callers convert to UTC before formatting; a local time
		/// formatted with this string would be mislabelled as UTC.
		/// </summary>
		internal const string UtcDateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";

		/// <summary>
		/// Returns field URI element for the specified field.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <returns>
		/// Field URI element.
		/// </returns>
		internal static rohmn CreateFieldUri(fulmu field)
		{
			return new rohmn { rxvrw = field };
		}

		/// <summary>
		/// Returns constant value with the specified text.
		/// </summary>
		/// <param name="text">Text of the value.</param>
		/// <returns>
		/// Constant value.
		/// </returns>
		internal static tlqkt CreateText(string text)
		{
			return new tlqkt { ilynr = text };
		}

		/// <summary>
		/// Returns constant value containing the string representation of the specified boolean value.
		/// </summary>
		/// <param name="value">Boolean value.</param>
		/// <returns>
		/// Constant value.
		/// </returns>
		internal static tlqkt CreateBoolean(bool value)
		{
			return new tlqkt { ilynr = (value ? "true" : "false") };
		}

		/// <summary>
		/// Returns constant value containing the string representation of the specified enumeration value.
		/// </summary>
		/// <param name="value">Enumeration value.</param>
		/// <returns>
		/// Constant value.
		/// </returns>
		internal static tlqkt CreateEnum(Enum value)
		{
			// Uses the member name, not the number, so renaming an enum member changes the text
			// sent.
			return new tlqkt { ilynr = value.ToString() };
		}

		/// <summary>
		/// Returns constant value containing the UTC string representation of the specified date and time value.
		/// </summary>
		/// <param name="value">Date and time value.</param>
		/// <returns>
		/// Constant value.
		/// </returns>
		internal static tlqkt CreateDateTime(DateTime value)
		{
			// A DateTime of unspecified kind is treated as local by ToUniversalTime, so it is
			// shifted by the machine offset.
			return new tlqkt { ilynr = value.ToUniversalTime().ToString(UtcDateTimeFormat,
				CultureInfo.InvariantCulture) };
		}

		/// <summary>
		/// Returns constant value containing the UTC string representation of the date value.
		/// </summary>
		/// <param name="value">Date and time value.</param>
		/// <returns>
		/// Constant value.
		/// </returns>
		internal static tlqkt CreateDate(DateTime value)
		{
			// Midnight of the local day, converted to UTC; in a zone east of UTC the result falls
			// on the previous calendar date.
			return new tlqkt { ilynr = value.Date.ToUniversalTime().ToString(UtcDateTimeFormat,
				CultureInfo.InvariantCulture) };
		}

		/// <summary>
		/// Returns UTC string representation of the specified date and time value.
		/// </summary>
		/// <param name="value">The date and time value.</param>
		/// <returns>
		/// UTC string representation of the specified value.
		/// </returns>
		internal static string FormatUtc(DateTime value)
		{
			return value.ToUniversalTime().ToString(UtcDateTimeFormat,
				CultureInfo.InvariantCulture);
		}
	}
}
