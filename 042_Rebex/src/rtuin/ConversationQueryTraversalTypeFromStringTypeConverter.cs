using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ConversationQueryTraversalType.
    /// </summary>
    internal class ConversationQueryTraversalTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of ConversationQueryTraversalType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ConversationQueryTraversalType value.</returns>
        public static fklah FromString(string value)
        {
            // Matching is exact and case-sensitive. Null, empty or unlisted text, such as
            // "shallow", reaches the throw below.
            switch(value)
            {
                case "Shallow":
                    return fklah.llghx;

                case "Deep":
                    return fklah.hcuus;
            }

            // There is no fallback value, so any unlisted text ends here.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ConversationQueryTraversalType'.", value));
        }
    }
}
