/*
 * Maps three action strings onto ipwfp members by exact match; unmatched input raises
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class CreateActionTypeParser {
        
        public static ipwfp Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "CreateNew":
                    return ipwfp.dwotm;
                // "Update" and "UpdateOrCreate" are distinct labels, so a value of
                // "UpdateOrCreate" returns ipwfp.evryx and never ipwfp.cpujd.
                case "Update":
                    return ipwfp.cpujd;
                case "UpdateOrCreate":
                    return ipwfp.evryx;
                }
            }
            // Null and unknown or differently cased strings end here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'CreateActionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
