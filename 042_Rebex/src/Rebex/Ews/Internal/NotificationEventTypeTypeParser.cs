/*
 * Translates a string naming one of seven event kinds, CopiedEvent through FreeBusyChangedEvent,
 * into the matching NotificationEventTypeType member. Each case label equals its member's name,
 * and the comparison is ordinal and case-sensitive. Any string outside this list throws
 * InvalidOperationException instead of yielding a default.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class NotificationEventTypeTypeParser
    {
        public static NotificationEventTypeType Parse(string p0)
        {
            switch (p0)
            {
                case "CopiedEvent":
                    return NotificationEventTypeType.CopiedEvent;
                case "CreatedEvent":
                    return NotificationEventTypeType.CreatedEvent;
                case "DeletedEvent":
                    return NotificationEventTypeType.DeletedEvent;
                case "ModifiedEvent":
                    return NotificationEventTypeType.ModifiedEvent;
                case "MovedEvent":
                    return NotificationEventTypeType.MovedEvent;
                case "NewMailEvent":
                    return NotificationEventTypeType.NewMailEvent;
                case "FreeBusyChangedEvent":
                    return NotificationEventTypeType.FreeBusyChangedEvent;
                // Empty strings and null land here too, since no label matches them.
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'NotificationEventTypeType'.", new object[] { p0 }));
            }
        }
    }
}
