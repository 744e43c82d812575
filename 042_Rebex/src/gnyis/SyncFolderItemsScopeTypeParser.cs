/*
 * Maps "NormalItems" or "NormalAndAssociatedItems" to mnfcl members. Any other text throws, and
 * "NormalItems" is never matched as a prefix of the longer key.
 */
using System;

namespace gnyis
{
    internal class SyncFolderItemsScopeTypeParser
    {
        public static mnfcl Parse(string value)
        {
            switch (value)
            {
                case "NormalItems":
                    return mnfcl.toptj;
                case "NormalAndAssociatedItems":
                    return mnfcl.kncrm;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'SyncFolderItemsScopeType'.", value));
            }
        }
    }
}
