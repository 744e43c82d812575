/*
 * Accepts a single string, "ConversationTopic", returning ccejz.owsjv; every other input throws
 * InvalidOperationException.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class StandardGroupByTypeParser {
        
        public static ccejz Parse(string value) {
            string text;
            // With one label the switch acts as a single equality test; null skips it entirely.
            if ((text = value) != null) {
                switch (text) {
                case "ConversationTopic":
                    return ccejz.owsjv;
                }
            }
            // Any value other than exactly "ConversationTopic" reaches this throw.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'StandardGroupByType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
