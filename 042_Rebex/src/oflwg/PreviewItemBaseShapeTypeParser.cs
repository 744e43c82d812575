/*
 * Returns yxwsd.ajezy for "Default" and yxwsd.gvtqy for "Compact", throwing
 * InvalidOperationException for anything else.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class PreviewItemBaseShapeTypeParser {
        
        public static yxwsd Parse(string value) {
            string text;
            // Null bypasses the switch and reaches the throw directly.
            if ((text = value) != null) {
                switch (text) {
                case "Default":
                    return yxwsd.ajezy;
                case "Compact":
                    return yxwsd.gvtqy;
                }
            }
            // The template is passed to gqkfj.xoovs together with the rejected value.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'PreviewItemBaseShapeType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
