/*
 * Translates seven event-name strings into xkfwe members and throws InvalidOperationException for
 * any other input.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class NotificationEventTypeTypeParser {
        
        /// <summary>
        /// There is no explicit null guard; a null string matches no label and falls to default,
        /// giving the same exception as an unknown name.
        /// </summary>
        public static xkfwe Parse(string value) {
            string text = value;
            switch (text) {
            // Every label ends in "Event", and that suffix must be present: "Copied" alone matches
            // nothing.
            case "CopiedEvent":
                return xkfwe.usrjo;
            case "CreatedEvent":
                return xkfwe.utlrc;
            case "DeletedEvent":
                return xkfwe.xznmf;
            case "ModifiedEvent":
                return xkfwe.obfxq;
            case "MovedEvent":
                return xkfwe.gjlhs;
            case "NewMailEvent":
                return xkfwe.cporv;
            case "FreeBusyChangedEvent":
                return xkfwe.quuhi;
            // Also handles the empty string and casing variants such as "newmailevent".
            default:
                throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'NotificationEventTypeType\'.", value));
            }
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
