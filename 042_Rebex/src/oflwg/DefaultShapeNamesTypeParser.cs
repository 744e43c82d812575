/*
 * Converts one of three shape-name strings to an sgxzo member and rejects all other input with
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class DefaultShapeNamesTypeParser {
        
        public static sgxzo Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // "IdOnly" is matched with exact casing; "IDOnly" or "idonly" would not return
                // sgxzo.odyyp.
                case "IdOnly":
                    return sgxzo.odyyp;
                case "Default":
                    return sgxzo.twrwi;
                case "AllProperties":
                    return sgxzo.luvhq;
                }
            }
            // The rejected value is passed to gqkfj.xoovs for the message; null reaches this point
            // because of the guard above.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'DefaultShapeNamesType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
