using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to SyncFolderItemsScopeType.
    /// </summary>
    internal class SyncFolderItemsScopeTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of SyncFolderItemsScopeType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A SyncFolderItemsScopeType value.</returns>
        public static haazx FromString(string value)
        {
            // Matching is exact and case-sensitive. Null or unlisted text, for example
            // "AssociatedItems", falls through to the exception.
            switch(value)
            {
                case "NormalItems":
                    return haazx.mgret;

                case "NormalAndAssociatedItems":
                    return haazx.aphce;
            }

            // Unknown text is never mapped to a default value.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.", value));
        }
    }
}
