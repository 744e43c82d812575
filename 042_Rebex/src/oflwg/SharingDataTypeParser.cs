/*
 * Returns expwf.vtzul for "Calendar" and expwf.qogpt for "Contacts"; any other value throws
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class SharingDataTypeParser {
        
        public static expwf Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // The match is exact, so "Calendars" or "calendar" does not return expwf.vtzul.
                case "Calendar":
                    return expwf.vtzul;
                case "Contacts":
                    return expwf.qogpt;
                }
            }
            // Null bypasses the switch and fails here too.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'SharingDataType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
