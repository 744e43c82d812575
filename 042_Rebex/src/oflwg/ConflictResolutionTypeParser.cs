/*
 * Parses exactly "NeverOverwrite", "AutoResolve" or "AlwaysOverwrite" into ujysh members; no
 * default value exists, so every other input throws.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ConflictResolutionTypeParser {
        
        public static ujysh Parse(string value) {
            string text;
            if ((text = value) != null) {
                // Labels are compared ordinally and case-sensitively, and their order has no
                // effect because each label is distinct.
                switch (text) {
                case "NeverOverwrite":
                    return ujysh.qmems;
                case "AutoResolve":
                    return ujysh.umcqv;
                case "AlwaysOverwrite":
                    return ujysh.xjyge;
                }
            }
            // Null, empty, "autoresolve" and similar inputs all end here with
            // InvalidOperationException.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ConflictResolutionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
