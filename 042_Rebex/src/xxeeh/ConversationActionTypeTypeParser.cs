using System;

namespace xxeeh {
    internal class ConversationActionTypeTypeParser {
        public static ytgxm Parse(string value) {
            switch (value) {
                // "AlwaysDelete" and "Delete" are separate labels that return different members,
                // and whole-string matching keeps them apart. The same holds for the "AlwaysMove"
                // and "Move" pair.
                case "AlwaysCategorize":
                    return ytgxm.wdtic;
                case "AlwaysDelete":
                    return ytgxm.baijy;
                case "AlwaysMove":
                    return ytgxm.ijlze;
                case "Delete":
                    return ytgxm.rrdjw;
                case "Move":
                    return ytgxm.ktsns;
                case "Copy":
                    return ytgxm.pfyts;
                case "SetReadState":
                    return ytgxm.kltyg;
                case "SetRetentionPolicy":
                    return ytgxm.fvprc;
                case "Flag":
                    return ytgxm.miika;
                default:
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.", value));
            }
        }
    }
}
