/*
 * Parses the exact strings Dismiss and Snooze into the matching ReminderActionType members;
 * anything else, null included, throws InvalidOperationException with the input passed into the
 * message.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class ReminderActionTypeParser
    {
        public static ReminderActionType Parse(string p0)
        {
            switch (p0)
            {
                case "Dismiss":
                    return ReminderActionType.Dismiss;
                case "Snooze":
                    return ReminderActionType.Snooze;
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'ReminderActionType'.", new object[] { p0 }));
            }
        }
    }
}
