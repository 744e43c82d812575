/*
 * Maps four lifecycle-state strings to elxtq members and throws InvalidOperationException for null
 * or any other text.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class TeamMailboxLifecycleStateTypeParser {
        
        public static elxtq Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Active":
                    return elxtq.jbjsq;
                case "Closed":
                    return elxtq.xkvvs;
                case "Unlinked":
                    return elxtq.nddej;
                // Spelled as one word with an internal capital; "Pending Delete" or
                // "PendingDeleted" does not match.
                case "PendingDelete":
                    return elxtq.sspmf;
                }
            }
            // No fallback state is returned, so callers must handle the exception for unknown
            // states.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'TeamMailboxLifecycleStateType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
