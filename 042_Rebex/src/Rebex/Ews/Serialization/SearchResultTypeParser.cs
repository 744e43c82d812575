/*
 * Returns SearchResultType.StatisticsOnly or PreviewOnly for the matching exact string. Anything
 * else, null included, throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class SearchResultTypeParser
    {
        public static SearchResultType Parse(string p0) { switch (p0) { case "StatisticsOnly": return SearchResultType.StatisticsOnly; case "PreviewOnly": return SearchResultType.PreviewOnly; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'SearchResultType\'.", p0)); }
    }
}
