using System;

namespace xxeeh {
    internal class SetClientExtensionActionIdTypeParser {
        public static rkkmc Parse(string value) {
            switch (value) {
                case "Install":
                    return rkkmc.ffcxx;
                // Matching uses the whole string, so "Uninstall" never resolves to the "Install"
                // member even though it contains that text.
                case "Uninstall":
                    return rkkmc.hkscy;
                case "Configure":
                    return rkkmc.fhgdo;
                default:
                    throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'SetClientExtensionActionIdType'.", value));
            }
        }
    }
}
