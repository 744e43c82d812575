/*
 * Maps "Dismiss" or "Snooze" to yhlzy members and rejects every other string, and null, with
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ReminderActionTypeParser {
        
        public static yhlzy Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Dismiss":
                    return yhlzy.rmull;
                // Exact match only; "snooze" or "Snoozed" throws.
                case "Snooze":
                    return yhlzy.pvyqm;
                }
            }
            // No default action is returned for unknown input.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ReminderActionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
