/*
 * Returns cdzcd.kclrg for "FilterByUser" and cdzcd.tkpfv for "FilterByDate"; any other input
 * throws InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class UMCDRFilterByTypeParser {
        
        public static cdzcd Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // The "FilterBy" prefix is required; "User" alone does not match.
                case "FilterByUser":
                    return cdzcd.kclrg;
                case "FilterByDate":
                    return cdzcd.tkpfv;
                }
            }
            // Null and unknown or miscased values end here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'UMCDRFilterByType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
