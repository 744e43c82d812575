/*
 * Maps the exact strings IdOnly, Default and AllProperties to the DefaultShapeNamesType members of
 * the same name, and throws InvalidOperationException for anything else.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class DefaultShapeNamesTypeParser
    {
        public static DefaultShapeNamesType Parse(string p0)
        {
            switch (p0)
            {
                case "IdOnly":
                    return DefaultShapeNamesType.IdOnly;
                case "Default":
                    return DefaultShapeNamesType.Default;
                case "AllProperties":
                    return DefaultShapeNamesType.AllProperties;
                // A null argument matches no case label, so it also ends here instead of returning
                // a value.
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'DefaultShapeNamesType'.", new object[] { p0 }));
            }
        }
    }
}
