/*
 * Converts "Minimum" or "Maximum" to the matching edscn member. The match is ordinal and
 * case-sensitive, so "minimum", padded text or null all reach the default branch and throw.
 */
using System;

namespace gnyis
{
    internal class AggregateTypeParser
    {
        public static edscn Parse(string value)
        {
            switch (value)
            {
                case "Minimum":
                    return edscn.uzgbt;
                case "Maximum":
                    return edscn.khchi;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'AggregateType'.", value));
            }
        }
    }
}
