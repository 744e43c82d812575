/*
 * Maps "StatisticsOnly" or "PreviewOnly" to SearchResultType by exact ordinal match, and any other
 * string, null included, throws InvalidOperationException.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class SearchResultTypeParser
	{
		public static SearchResultType Parse(string p0)
		{
			switch (p0)
			{
				case "StatisticsOnly":
					return SearchResultType.StatisticsOnly;
				case "PreviewOnly":
					return SearchResultType.PreviewOnly;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SearchResultType'.", p0));
			}
		}
	}
}
