using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to GetRemindersTypeReminderType.
    /// </summary>
    internal class GetRemindersTypeReminderTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of GetRemindersTypeReminderType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A GetRemindersTypeReminderType value.</returns>
        public static oxntb FromString(string value)
        {
            // Matching is exact and case-sensitive. Null and unlisted text fall through to the
            // exception.
            switch(value)
            {
                case "All":
                    return oxntb.gtuzh;

                case "Current":
                    return oxntb.kpyyt;

                case "Old":
                    return oxntb.dednc;
            }

            // The message names 'GetRemindersTypeReminderType', which matches the class name but
            // not the file name.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.", value));
        }
    }
}
