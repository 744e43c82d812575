/*
 * Converts "NormalItems" or "NormalAndAssociatedItems" into eajga members and throws
 * InvalidOperationException for anything else.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class SyncFolderItemsScopeTypeParser {
        
        public static eajga Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "NormalItems":
                    return eajga.gsapv;
                // The longer label is matched in full, so "NormalAndAssociated" without "Items"
                // does not return eajga.gzsgl.
                case "NormalAndAssociatedItems":
                    return eajga.gzsgl;
                }
            }
            // Null reaches this throw through the guard.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'SyncFolderItemsScopeType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
