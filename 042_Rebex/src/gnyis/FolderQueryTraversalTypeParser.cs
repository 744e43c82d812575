/*
 * Converts "Shallow", "Deep" or "SoftDeleted" into qvebl members.
 */
using System;

namespace gnyis
{
    internal class FolderQueryTraversalTypeParser
    {
        public static qvebl Parse(string value)
        {
            switch (value)
            {
                case "Shallow":
                    return qvebl.snubo;
                case "Deep":
                    return qvebl.bnhia;
                // This switch accepts "SoftDeleted", but the conversation traversal parser throws
                // on it, so the two parsers are not interchangeable.
                case "SoftDeleted":
                    return qvebl.wbxcf;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'FolderQueryTraversalType'.", value));
            }
        }
    }
}
