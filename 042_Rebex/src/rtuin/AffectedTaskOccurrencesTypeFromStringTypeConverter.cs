using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to AffectedTaskOccurrencesType.
    /// </summary>
    internal class AffectedTaskOccurrencesTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of AffectedTaskOccurrencesType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A AffectedTaskOccurrencesType value.</returns>
        public static uzkzu FromString(string value)
        {
            // Matching is exact and case-sensitive. A null value matches no case and reaches the
            // throw below, as does any text not listed.
            switch(value)
            {
                case "AllOccurrences":
                    return uzkzu.tlpee;

                case "SpecifiedOccurrenceOnly":
                    return uzkzu.aczxm;
            }

            // Unknown text is never mapped to a default value. The exception message includes the
            // rejected text.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'AffectedTaskOccurrencesType'.", value));
        }
    }
}
