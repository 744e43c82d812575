/*
 * Reads a string and returns the ModernGroupTypeType member spelled the same way: None, Private,
 * Secret or Public. Matching is exact, so extra whitespace or other casing makes it throw.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class ModernGroupTypeTypeParser
    {
        public static ModernGroupTypeType Parse(string p0)
        {
            switch (p0)
            {
                // The text "None" yields an ordinary member here and is not treated as missing
                // input.
                case "None":
                    return ModernGroupTypeType.None;
                case "Private":
                    return ModernGroupTypeType.Private;
                case "Secret":
                    return ModernGroupTypeType.Secret;
                case "Public":
                    return ModernGroupTypeType.Public;
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'ModernGroupTypeType'.", new object[] { p0 }));
            }
        }
    }
}
