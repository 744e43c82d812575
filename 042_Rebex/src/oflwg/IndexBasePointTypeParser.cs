/*
 * Maps "Beginning" or "End" to a cxsrf member and throws InvalidOperationException for any other
 * string or null.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class IndexBasePointTypeParser {
        
        public static cxsrf Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Beginning":
                    return cxsrf.hrldt;
                // Only the exact word "End" matches; "Ending" or "end" falls through.
                case "End":
                    return cxsrf.mvnyg;
                }
            }
            // The rejected value goes with the message template to gqkfj.xoovs.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'IndexBasePointType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
