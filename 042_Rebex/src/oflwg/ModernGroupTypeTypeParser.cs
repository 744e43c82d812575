/*
 * Maps four group-type strings to oqvdd members, throwing InvalidOperationException for null or
 * any other text.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class ModernGroupTypeTypeParser {
        
        public static oqvdd Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // "None" is an accepted value returning oqvdd.uaxsh, so it differs from an absent
                // value, which throws.
                case "None":
                    return oqvdd.uaxsh;
                case "Private":
                    return oqvdd.ffxsw;
                case "Secret":
                    return oqvdd.rsbqe;
                case "Public":
                    return oqvdd.vecat;
                }
            }
            // Wrongly cased input such as "public" also ends here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'ModernGroupTypeType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
