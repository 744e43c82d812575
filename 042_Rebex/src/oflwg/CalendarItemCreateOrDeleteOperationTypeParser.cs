/*
 * Maps three literal strings onto wxbip members; the switch returns directly and anything
 * unmatched raises InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class CalendarItemCreateOrDeleteOperationTypeParser {
        
        public static wxbip Parse(string value) {
            string text;
            // Null skips the switch entirely, so it reaches the same exception as an unknown
            // string.
            if ((text = value) != null) {
                switch (text) {
                case "SendToNone":
                    return wxbip.nxrra;
                case "SendOnlyToAll":
                    return wxbip.pbmaw;
                // The whole string must be equal, so "SendToAll" on its own matches neither this
                // label nor "SendOnlyToAll" and throws.
                case "SendToAllAndSaveCopy":
                    return wxbip.xpcaw;
                }
            }
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'CalendarItemCreateOrDeleteOperationType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
