/*
 * Accepts only "Shallow" or "Deep", returning the matching hzbml member, and throws
 * InvalidOperationException otherwise.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ConversationQueryTraversalTypeParser {
        
        public static hzbml Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // "Shallow" also appears in the item traversal parser, but here it maps to
                // hzbml.osthz, a member of a different type.
                case "Shallow":
                    return hzbml.osthz;
                case "Deep":
                    return hzbml.nvfqv;
                }
            }
            // Null and any other spelling, such as "deep", arrive at this throw.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ConversationQueryTraversalType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
