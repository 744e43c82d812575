/*
 * Parses "StatisticsOnly" or "PreviewOnly" into SearchResultType by exact, case-sensitive
 * comparison, and any other text, null included, throws InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Parsers
{
	internal class SearchResultTypeParser
	{
		public static SearchResultType Parse(string p0)
		{
			if (p0 == "StatisticsOnly")
			{
				return SearchResultType.StatisticsOnly;
			}
			if (p0 == "PreviewOnly")
			{
				return SearchResultType.PreviewOnly;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SearchResultType'.", p0));
		}
	}
}
