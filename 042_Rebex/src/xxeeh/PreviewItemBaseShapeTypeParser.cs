using System;

namespace xxeeh {
    internal class PreviewItemBaseShapeTypeParser {
        public static invsi Parse(string value) {
            switch (value) {
                // A lower-case "default" would not match this label.
                case "Default":
                    return invsi.xechi;
                case "Compact":
                    return invsi.onddf;
                default:
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PreviewItemBaseShapeType'.", value));
            }
        }
    }
}
