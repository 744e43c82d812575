using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to MessageDispositionType.
    /// </summary>
    internal class MessageDispositionTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of MessageDispositionType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A MessageDispositionType value.</returns>
        public static fvtzb FromString(string value)
        {
            // Matching is exact and case-sensitive. Null or unlisted text, for example "Send",
            // falls through to the exception.
            switch(value)
            {
                case "SaveOnly":
                    return fvtzb.hdisz;

                case "SendOnly":
                    return fvtzb.jlndo;

                case "SendAndSaveCopy":
                    return fvtzb.grsro;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'MessageDispositionType'.", value));
        }
    }
}
