/*
 * Turns the exact strings "Best", "HTML" and "Text" into fgjya members and throws for anything
 * else.
 */
using System;

namespace xxeeh {
    internal class BodyTypeResponseTypeParser {
        public static fgjya Parse(string value) {
            switch (value) {
                case "Best":
                    return fgjya.hnpnk;
                case "HTML":
                    return fgjya.wxugh;
                case "Text":
                    return fgjya.ttzxw;
                default:
                    // Null, empty or lower-case "html" all land here, because the string
                    // comparison is ordinal and case-sensitive.
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'BodyTypeResponseType'.", value));
            }
        }
    }
}
