/*
 * Maps "Minimum" or "Maximum" to a nupsg member; every other input, including null, ends in
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class AggregateTypeParser {
        
        public static nupsg Parse(string value) {
            string text;
            // The null test sends null straight to the throw below instead of into the switch.
            if ((text = value) != null) {
                switch (text) {
                case "Minimum":
                    return nupsg.bapah;
                case "Maximum":
                    return nupsg.tzqbw;
                }
            }
            // Only an exact, case-sensitive match avoids this; "minimum" and " Maximum" with a
            // leading space both throw.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'AggregateType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
