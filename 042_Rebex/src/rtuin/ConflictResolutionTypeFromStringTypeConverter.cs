using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ConflictResolutionType.
    /// </summary>
    internal class ConflictResolutionTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of ConflictResolutionType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ConflictResolutionType value.</returns>
        public static chibf FromString(string value)
        {
            // Matching is exact and case-sensitive. Null or unlisted text falls through to the
            // exception below.
            switch(value)
            {
                case "NeverOverwrite":
                    return chibf.lvdxd;

                case "AutoResolve":
                    return chibf.psoww;

                case "AlwaysOverwrite":
                    return chibf.cqrxh;
            }

            // Unknown text is never mapped to a default value. The caller must handle the
            // exception.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ConflictResolutionType'.", value));
        }
    }
}
