using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to CalendarItemCreateOrDeleteOperationType.
    /// </summary>
    internal class CalendarItemCreateOrDeleteOperationTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of CalendarItemCreateOrDeleteOperationType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A CalendarItemCreateOrDeleteOperationType value.</returns>
        public static sqjza FromString(string value)
        {
            // Matching is exact and case-sensitive. Null or unlisted text, including update-only
            // values such as "SendOnlyToChanged", falls through to the exception.
            switch(value)
            {
                case "SendToNone":
                    return sqjza.lesjg;

                case "SendOnlyToAll":
                    return sqjza.gvjax;

                case "SendToAllAndSaveCopy":
                    return sqjza.mbyzy;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'CalendarItemCreateOrDeleteOperationType'.", value));
        }
    }
}
