/*
 * Returns the zewum member for "Ascending" or "Descending". Abbreviations such as "Asc", null, or
 * other casing reach the default branch and throw.
 */
using System;

namespace gnyis
{
    internal class SortDirectionTypeParser
    {
        public static zewum Parse(string value)
        {
            switch (value)
            {
                case "Ascending":
                    return zewum.wksdy;
                case "Descending":
                    return zewum.szprm;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'SortDirectionType'.", value));
            }
        }
    }
}
