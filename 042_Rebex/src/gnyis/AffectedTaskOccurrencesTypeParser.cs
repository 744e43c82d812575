/*
 * Maps the two accepted text values onto ykdey members by exact, case-sensitive match. Any other
 * input, including null, throws instead of yielding a default member.
 */
using System;

namespace gnyis
{
    internal class AffectedTaskOccurrencesTypeParser
    {
        public static ykdey Parse(string value)
        {
            switch (value)
            {
                case "AllOccurrences":
                    return ykdey.ufxlb;
                case "SpecifiedOccurrenceOnly":
                    return ykdey.zktvw;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'AffectedTaskOccurrencesType'.", value));
            }
        }
    }
}
