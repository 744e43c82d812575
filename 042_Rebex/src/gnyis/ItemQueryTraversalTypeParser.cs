/*
 * Maps "Shallow", "SoftDeleted" or "Associated" to qfqjs members.
 */
using System;

namespace gnyis
{
    internal class ItemQueryTraversalTypeParser
    {
        public static qfqjs Parse(string value)
        {
            switch (value)
            {
                case "Shallow":
                    return qfqjs.dmfoe;
                case "SoftDeleted":
                    return qfqjs.vdksx;
                // "Deep" is not a key here, unlike in the folder parser, so it reaches the default
                // branch and throws.
                case "Associated":
                    return qfqjs.htmyv;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ItemQueryTraversalType'.", value));
            }
        }
    }
}
