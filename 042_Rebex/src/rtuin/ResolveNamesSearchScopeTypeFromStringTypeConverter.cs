using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ResolveNamesSearchScopeType.
    /// </summary>
    internal class ResolveNamesSearchScopeTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of ResolveNamesSearchScopeType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ResolveNamesSearchScopeType value.</returns>
        public static suwrm FromString(string value)
        {
            // "ActiveDirectoryContacts" and "ContactsActiveDirectory" are distinct cases with
            // different values, so order within the text matters. Matching is exact.
            switch(value)
            {
                case "ActiveDirectory":
                    return suwrm.vhqdf;

                case "ActiveDirectoryContacts":
                    return suwrm.lftxx;

                case "Contacts":
                    return suwrm.hazmc;

                case "ContactsActiveDirectory":
                    return suwrm.jlrxe;
            }

            // Null or unlisted text always ends here.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ResolveNamesSearchScopeType'.", value));
        }
    }
}
