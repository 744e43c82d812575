using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to FolderQueryTraversalType.
    /// </summary>
    internal class FolderQueryTraversalTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of FolderQueryTraversalType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A FolderQueryTraversalType value.</returns>
        public static yshin FromString(string value)
        {
            // This converter accepts "SoftDeleted", unlike the conversation traversal converter.
            // Matching is exact and case-sensitive.
            switch(value)
            {
                case "Shallow":
                    return yshin.vdiaj;

                case "Deep":
                    return yshin.zgqoa;

                case "SoftDeleted":
                    return yshin.dousq;
            }

            // Null, empty or unlisted text always ends here.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'FolderQueryTraversalType'.", value));
        }
    }
}
