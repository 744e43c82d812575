/*
 * Converts "Install", "Uninstall" or "Configure" into boagl members and throws
 * InvalidOperationException otherwise.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class SetClientExtensionActionIdTypeParser {
        
        public static boagl Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Install":
                    return boagl.mjupc;
                // "Uninstall" and "Install" are matched as whole strings, so neither is taken for
                // the other despite the shared ending.
                case "Uninstall":
                    return boagl.cqtdv;
                case "Configure":
                    return boagl.dlxje;
                }
            }
            // Null and miscased input such as "install" end here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'SetClientExtensionActionIdType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
