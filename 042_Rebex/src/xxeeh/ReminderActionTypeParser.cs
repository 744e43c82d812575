using System;

namespace xxeeh {
    internal class ReminderActionTypeParser {
        /// <summary>
        /// Accepts only "Dismiss" and "Snooze", case-sensitive. Null and any other text throw.
        /// </summary>
        public static xzenz Parse(string value) {
            switch (value) {
                case "Dismiss":
                    return xzenz.qvyxi;
                case "Snooze":
                    return xzenz.tdcam;
                // There is no fallback action, so an unrecognized reminder action stops parsing.
                default:
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ReminderActionType'.", value));
            }
        }
    }
}
