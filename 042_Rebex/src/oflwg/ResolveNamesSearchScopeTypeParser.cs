/*
 * Maps four scope strings onto vhibd members by exact comparison; unmatched input raises
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ResolveNamesSearchScopeTypeParser {
        
        public static vhibd Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "ActiveDirectory":
                    return vhibd.hjkzw;
                // Word order in the combined labels matters: "ActiveDirectoryContacts" returns
                // vhibd.etyce, "ContactsActiveDirectory" returns vhibd.lepcp, and "Contacts" alone
                // returns vhibd.unuwd.
                case "ActiveDirectoryContacts":
                    return vhibd.etyce;
                case "Contacts":
                    return vhibd.unuwd;
                case "ContactsActiveDirectory":
                    return vhibd.lepcp;
                }
            }
            // Null, empty and miscased strings end here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ResolveNamesSearchScopeType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
