using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to MessageTrackingReportTemplateType.
    /// </summary>
    internal class MessageTrackingReportTemplateTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of MessageTrackingReportTemplateType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A MessageTrackingReportTemplateType value.</returns>
        public static aewlx FromString(string value)
        {
            // Only two texts are accepted. Matching is exact and case-sensitive, and null falls
            // through.
            switch(value)
            {
                case "Summary":
                    return aewlx.miwei;

                case "RecipientPath":
                    return aewlx.iuptp;
            }

            // Any other text, including empty text, always throws here.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.", value));
        }
    }
}
