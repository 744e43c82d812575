/*
 * Maps four sort-order strings to yvcaq members and throws InvalidOperationException for any other
 * text, including null.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ConversationNodeSortOrderParser {
        
        public static yvcaq Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // Each label pairs a criterion (Tree or Date) with a direction; both parts must
                // match exactly, so "TreeOrder" alone is rejected.
                case "TreeOrderAscending":
                    return yvcaq.kkyda;
                case "TreeOrderDescending":
                    return yvcaq.ryfhd;
                case "DateOrderAscending":
                    return yvcaq.ofrop;
                case "DateOrderDescending":
                    return yvcaq.etnfl;
                }
            }
            // Reached when value is null or matches none of the four labels; the input is passed
            // on to gqkfj.xoovs with the template.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ConversationNodeSortOrder\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
