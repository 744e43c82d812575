/*
 * Turns one of two exact strings into the matching jhbqz member and throws
 * InvalidOperationException for anything else, null included.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class AffectedTaskOccurrencesTypeParser {
        
        public static jhbqz Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "AllOccurrences":
                    return jhbqz.nfldg;
                case "SpecifiedOccurrenceOnly":
                    return jhbqz.zdbxx;
                }
            }
            // Null, empty and unlisted text all end here, because matching is case-sensitive;
            // "allOccurrences" lands here too, and the rejected value goes to gqkfj.xoovs with the
            // message template.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'AffectedTaskOccurrencesType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
