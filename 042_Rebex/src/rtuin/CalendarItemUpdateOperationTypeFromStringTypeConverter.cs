using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to CalendarItemUpdateOperationType.
    /// </summary>
    internal class CalendarItemUpdateOperationTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of CalendarItemUpdateOperationType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A CalendarItemUpdateOperationType value.</returns>
        public static becax FromString(string value)
        {
            // This accepts five texts, two more than the create or delete converter. Matching is
            // exact, and null or unlisted text falls through.
            switch(value)
            {
                case "SendToNone":
                    return becax.vtieg;

                case "SendOnlyToAll":
                    return becax.ssjca;

                case "SendOnlyToChanged":
                    return becax.kxaiq;

                case "SendToAllAndSaveCopy":
                    return becax.gjzgb;

                case "SendToChangedAndSaveCopy":
                    return becax.pwisg;
            }

            // Unknown text is never mapped to a default value. The rejected text is included in
            // the message.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'CalendarItemUpdateOperationType'.", value));
        }
    }
}
