using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to SharingDataType.
    /// </summary>
    internal class SharingDataTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of SharingDataType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A SharingDataType value.</returns>
        public static egews FromString(string value)
        {
            // Only two texts are accepted. Matching is exact and case-sensitive, and null falls
            // through.
            switch(value)
            {
                case "Calendar":
                    return egews.kwkhl;

                case "Contacts":
                    return egews.dymhx;
            }

            // Any other text always throws here.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SharingDataType'.", value));
        }
    }
}
