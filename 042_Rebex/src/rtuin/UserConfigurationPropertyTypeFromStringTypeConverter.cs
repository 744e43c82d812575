using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to UserConfigurationPropertyType.
    /// </summary>
    internal class UserConfigurationPropertyTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of UserConfigurationPropertyType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A UserConfigurationPropertyType value.</returns>
        public static mduia FromString(string value)
        {
            // Matching is exact and case-sensitive. "All" is its own value, separate from the four
            // specific ones. Null falls through.
            switch(value)
            {
                case "Id":
                    return mduia.tiuoo;

                case "Dictionary":
                    return mduia.xcodh;

                case "XmlData":
                    return mduia.glmjz;

                case "BinaryData":
                    return mduia.xjrga;

                case "All":
                    return mduia.oxggm;
            }

            // Unlisted text always throws and is never mapped to a default.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'UserConfigurationPropertyType'.", value));
        }
    }
}
