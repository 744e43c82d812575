/*
 * Maps "Ascending" or "Descending" to a cicnk member and throws InvalidOperationException for all
 * other input, including null.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class SortDirectionTypeParser {
        
        public static cicnk Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // Abbreviations such as "Asc" are not accepted; only the full word matches.
                case "Ascending":
                    return cicnk.arizl;
                case "Descending":
                    return cicnk.raenj;
                }
            }
            // The rejected value is passed along with the template to gqkfj.xoovs.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'SortDirectionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
