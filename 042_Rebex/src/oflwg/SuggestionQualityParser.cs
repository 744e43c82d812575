/*
 * Maps four quality grades to kyqaj members by exact comparison, throwing
 * InvalidOperationException for any other value.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class SuggestionQualityParser {
        
        public static kyqaj Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // The grades must keep their leading capital; "excellent" or "GOOD" falls through
                // to the exception.
                case "Excellent":
                    return kyqaj.irizu;
                case "Good":
                    return kyqaj.tojja;
                case "Fair":
                    return kyqaj.akajm;
                case "Poor":
                    return kyqaj.iptzl;
                }
            }
            // Null and unlisted grades end here; the message template and value are passed to
            // gqkfj.xoovs.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type 'SuggestionQuality'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
