/*
 * Maps "Day", "Month" or "Total" to gswuv members by exact comparison, rejecting everything else
 * with InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class UMCDRGroupByTypeParser {
        
        public static gswuv Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // Plural or lower-case forms such as "Days" or "day" are not accepted.
                case "Day":
                    return gswuv.mczbv;
                case "Month":
                    return gswuv.pweic;
                case "Total":
                    return gswuv.nldfl;
                }
            }
            // Null skips the switch through the guard and is rejected here as well.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'UMCDRGroupByType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
