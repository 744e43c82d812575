/*
 * Accepts "All", "Current" or "Old" and returns the corresponding ixqsu member; any other input
 * throws InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class GetRemindersTypeReminderTypeParser {
        
        public static ixqsu Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // Short labels still require the whole string to match, so "Al", or "All " with a
                // trailing space, is rejected.
                case "All":
                    return ixqsu.rurwp;
                case "Current":
                    return ixqsu.snunv;
                case "Old":
                    return ixqsu.qdvvz;
                }
            }
            // Null reaches this throw without entering the switch.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'GetRemindersTypeReminderType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
