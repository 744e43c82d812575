using System;

namespace xxeeh {
    internal class DefaultShapeNamesTypeParser {
        public static gtily Parse(string value) {
            switch (value) {
                case "IdOnly":
                    return gtily.dddsj;
                case "Default":
                    return gtily.pgfmn;
                case "AllProperties":
                    return gtily.rmzhb;
                // Comparison is exact, so "allproperties" or null reaches this branch and throws
                // instead of falling back to some default member.
                default:
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'DefaultShapeNamesType'.", value));
            }
        }
    }
}
