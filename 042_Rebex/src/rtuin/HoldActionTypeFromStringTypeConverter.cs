using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to HoldActionType.
    /// </summary>
    internal class HoldActionTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of HoldActionType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A HoldActionType value.</returns>
        public static zzhpz FromString(string value)
        {
            // Matching is exact and case-sensitive. Null or unlisted text, for example "Delete",
            // reaches the throw below.
            switch(value)
            {
                case "Create":
                    return zzhpz.xobfm;

                case "Update":
                    return zzhpz.eqhgp;

                case "Remove":
                    return zzhpz.rpjsc;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'HoldActionType'.", value));
        }
    }
}
