/*
 * Maps seven event-name strings to hjsvq members by exact, case-sensitive matching.
 */
using System;

namespace gnyis
{
    internal class NotificationEventTypeTypeParser
    {
        public static hjsvq Parse(string value)
        {
            switch (value)
            {
                // Every key ends in "Event", so a bare name such as "Created" or "NewMail" does
                // not match.
                case "CopiedEvent":
                    return hjsvq.imgbx;
                case "CreatedEvent":
                    return hjsvq.igltr;
                case "DeletedEvent":
                    return hjsvq.hokwz;
                case "ModifiedEvent":
                    return hjsvq.gekkx;
                case "MovedEvent":
                    return hjsvq.wbpji;
                case "NewMailEvent":
                    return hjsvq.tcjjd;
                case "FreeBusyChangedEvent":
                    return hjsvq.grqfg;
                // Unknown event names throw InvalidOperationException instead of being ignored.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'NotificationEventTypeType'.", value));
            }
        }
    }
}
