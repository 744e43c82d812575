using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ConversationNodeSortOrder.
    /// </summary>
    internal class ConversationNodeSortOrderFromStringTypeConverter
    {
        /// <summary>
        /// Converts the given string to the matching value of ConversationNodeSortOrder.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ConversationNodeSortOrder value.</returns>
        public static fegkx FromString(string value)
        {
            // Both tree order and date order have ascending and descending forms, giving four
            // distinct values. Matching is exact and case-sensitive, and null falls through.
            switch(value)
            {
                case "TreeOrderAscending":
                    return fegkx.teglz;

                case "TreeOrderDescending":
                    return fegkx.mvccg;

                case "DateOrderAscending":
                    return fegkx.fxfor;

                case "DateOrderDescending":
                    return fegkx.rlahv;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.", value));
        }
    }
}
