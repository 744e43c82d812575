/*
 * Maps "Previous" or "Next" to jcric members. Any other string, for instance "Prev", throws
 * InvalidOperationException instead of assuming a direction.
 */
using System;

namespace gnyis
{
    internal class SearchPageDirectionTypeParser
    {
        public static jcric Parse(string value)
        {
            switch (value)
            {
                case "Previous":
                    return jcric.qdcaj;
                case "Next":
                    return jcric.rcbrl;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.", value));
            }
        }
    }
}
