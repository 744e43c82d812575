/*
 * Translates three traversal strings into ojviw members by exact match; unmatched input raises
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ItemQueryTraversalTypeParser {
        
        public static ojviw Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // This parser has no "Deep" label, so "Deep", which the conversation traversal
                // parser accepts, throws here.
                case "Shallow":
                    return ojviw.jkcbh;
                case "SoftDeleted":
                    return ojviw.bkjau;
                case "Associated":
                    return ojviw.npwac;
                }
            }
            // Reached for null and for any string outside the three labels.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ItemQueryTraversalType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
