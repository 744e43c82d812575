using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to SearchPageDirectionType.
    /// </summary>
    internal class SearchPageDirectionTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of SearchPageDirectionType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A SearchPageDirectionType value.</returns>
        public static slmjo FromString(string value)
        {
            // Only two texts are accepted. Matching is exact and case-sensitive, and null falls
            // through.
            switch(value)
            {
                case "Previous":
                    return slmjo.gkxdp;

                case "Next":
                    return slmjo.hkfyv;
            }

            // Any other text, including empty text, always throws here.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.", value));
        }
    }
}
