using System;

namespace xxeeh {
    internal class ModernGroupTypeTypeParser {
        public static jlvfs Parse(string value) {
            switch (value) {
                // "None" is an ordinary case that returns tnlfm. A null argument does not match it
                // and reaches the default branch instead.
                case "None":
                    return jlvfs.tnlfm;
                case "Private":
                    return jlvfs.ljxic;
                case "Secret":
                    return jlvfs.vnrsr;
                case "Public":
                    return jlvfs.bubxk;
                default:
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ModernGroupTypeType'.", value));
            }
        }
    }
}
