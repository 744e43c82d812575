/*
 * Wraps SOAP elements and scalar values as ElementValue or TextValue objects, rendering booleans,
 * enums and dates as text; both date paths go through FormatDateTime, so date text is always UTC
 * in one layout.
 */
using System;
using System.Globalization;

namespace Rebex.Ews.Internal
{
    internal static class ValueFactory
    {
        /// <summary>
        /// The T and Z are copied as literal characters, so the trailing Z is right only because
        /// FormatDateTime converts to UTC first.
        /// </summary>
        internal const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";

        internal static ElementValue FromElement(SoapElement value)
        {
            return new ElementValue { Element = value };
        }

        internal static TextValue FromString(string value)
        {
            return new TextValue { Text = value };
        }

        internal static TextValue FromBoolean(bool value)
        {
            // Lowercase literals are used because bool.ToString() gives "True" or "False".
            return new TextValue { Text = value ? "true" : "false" };
        }

        internal static TextValue FromEnum(Enum value)
        {
            return new TextValue { Text = value.ToString() };
        }

        internal static TextValue FromDateTime(DateTime value)
        {
            return new TextValue
            {
                Text = FormatDateTime(value)
            };
        }

        internal static TextValue FromDate(DateTime value)
        {
            // Midnight is taken before UTC conversion, so a local value at UTC+2 is written as
            // 22:00:00Z of the previous day.
            return new TextValue
            {
                Text = FormatDateTime(value.Date)
            };
        }

        internal static string FormatDateTime(DateTime value)
        {
            // ToUniversalTime treats an Unspecified kind as local time and leaves Utc values
            // unchanged.
            return value.ToUniversalTime().ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }
    }
}
