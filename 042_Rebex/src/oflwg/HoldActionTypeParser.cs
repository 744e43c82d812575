/*
 * Converts "Create", "Update" or "Remove" into itaxa members, raising InvalidOperationException
 * for anything else.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class HoldActionTypeParser {
        
        public static itaxa Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Create":
                    return itaxa.jnwkl;
                // The create-action parser accepts the same literal, but here it returns
                // itaxa.rqiys; which type comes back depends only on which parser is called.
                case "Update":
                    return itaxa.rqiys;
                case "Remove":
                    return itaxa.jxetx;
                }
            }
            // Null, empty and miscased strings end here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'HoldActionType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
