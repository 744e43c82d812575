using System;

namespace xxeeh {
    internal class NotificationEventTypeTypeParser {
        public static petzi Parse(string value) {
            switch (value) {
                // Every accepted name carries the "Event" suffix, so a bare "Copied" or "NewMail"
                // is rejected.
                case "CopiedEvent":
                    return petzi.ierhs;
                case "CreatedEvent":
                    return petzi.yqiuq;
                case "DeletedEvent":
                    return petzi.jrnpg;
                case "ModifiedEvent":
                    return petzi.ennwk;
                case "MovedEvent":
                    return petzi.vcfti;
                case "NewMailEvent":
                    return petzi.bwfxj;
                case "FreeBusyChangedEvent":
                    return petzi.muczd;
                // Null and empty input also reach this branch and throw.
                default:
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'NotificationEventTypeType'.", value));
            }
        }
    }
}
