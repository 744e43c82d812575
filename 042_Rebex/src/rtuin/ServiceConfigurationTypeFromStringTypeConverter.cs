using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ServiceConfigurationType.
    /// </summary>
    internal class ServiceConfigurationTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of ServiceConfigurationType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ServiceConfigurationType value.</returns>
        public static fgrqx FromString(string value)
        {
            // Matching is exact and case-sensitive. Null or unlisted text falls through to the
            // exception, so a single unknown text fails the whole conversion.
            switch(value)
            {
                case "MailTips":
                    return fgrqx.bzttp;

                case "UnifiedMessagingConfiguration":
                    return fgrqx.fmsvo;

                case "ProtectionRules":
                    return fgrqx.gfhbc;

                case "PolicyNudges":
                    return fgrqx.xqleq;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.", value));
        }
    }
}
