/*
 * Translates three disposal strings into ffucp members; there is no fallback value, so unmatched
 * input throws InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class DisposalTypeParser {
        
        public static ffucp Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // "HardDelete" and "SoftDelete" must be spelled in full; "Delete" on its own
                // matches nothing here.
                case "HardDelete":
                    return ffucp.nkncy;
                case "SoftDelete":
                    return ffucp.vdxpg;
                case "MoveToDeletedItems":
                    return ffucp.bvrfr;
                }
            }
            // Null arrives here through the guard; unknown or wrongly cased strings arrive through
            // the switch.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'DisposalType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
