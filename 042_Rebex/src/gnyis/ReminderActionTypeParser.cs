/*
 * Converts "Dismiss" or "Snooze" to a bohmp member. The switch has no fallback, so lowercase,
 * padded or null text ends in InvalidOperationException.
 */
using System;

namespace gnyis
{
    internal class ReminderActionTypeParser
    {
        public static bohmp Parse(string value)
        {
            switch (value)
            {
                case "Dismiss":
                    return bohmp.mxcgg;
                case "Snooze":
                    return bohmp.jlkoo;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ReminderActionType'.", value));
            }
        }
    }
}
