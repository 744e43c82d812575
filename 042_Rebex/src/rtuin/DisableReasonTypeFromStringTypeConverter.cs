using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to DisableReasonType.
    /// </summary>
    internal class DisableReasonTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of DisableReasonType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A DisableReasonType value.</returns>
        public static fdmhx FromString(string value)
        {
            // Matching is exact and case-sensitive, so "OwaClientPerformance" does not match the
            // "OWAClientPerformance" case. Null falls through as well.
            switch(value)
            {
                case "NoReason":
                    return fdmhx.jktpf;

                case "OutlookClientPerformance":
                    return fdmhx.wrhyi;

                case "OWAClientPerformance":
                    return fdmhx.schzu;

                case "MobileClientPerformance":
                    return fdmhx.sprff;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'DisableReasonType'.", value));
        }
    }
}
