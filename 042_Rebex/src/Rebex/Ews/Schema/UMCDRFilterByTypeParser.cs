/*
 * Maps "FilterByUser" or "FilterByDate" to UMCDRFilterByType by exact match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class UMCDRFilterByTypeParser
	{
		public static UMCDRFilterByType Parse(string value)
		{
			switch (value)
			{
				case "FilterByUser":
					return UMCDRFilterByType.FilterByUser;
				case "FilterByDate":
					return UMCDRFilterByType.FilterByDate;
				// Any other text, null included, throws InvalidOperationException quoting it.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'UMCDRFilterByType'.", value));
			}
		}
	}
}
