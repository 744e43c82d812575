/*
 * Converts "Delete" or "Archive" into gqfag members and throws InvalidOperationException for all
 * other input.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class RetentionTypeParser {
        
        public static gqfag Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // The conversation-action parser also accepts "Delete", but here it yields
                // gqfag.xmtql.
                case "Delete":
                    return gqfag.xmtql;
                case "Archive":
                    return gqfag.hiizf;
                }
            }
            // Null and unknown strings reach this throw.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'RetentionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
