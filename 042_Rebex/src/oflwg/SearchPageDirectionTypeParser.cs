/*
 * Accepts "Previous" or "Next" and returns the matching avxes member; every other input throws
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class SearchPageDirectionTypeParser {
        
        public static avxes Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Previous":
                    return avxes.hmkpm;
                // Matching is case-sensitive: "next" or "NEXT" does not return avxes.brmxr.
                case "Next":
                    return avxes.brmxr;
                }
            }
            // Null reaches here through the guard, skipping the switch.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'SearchPageDirectionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
