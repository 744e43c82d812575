/*
 * Parses "Ascending" or "Descending" into SortDirectionType, and abbreviations such as "Asc" are
 * not accepted.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class SortDirectionTypeParser
	{
		public static SortDirectionType Parse(string value)
		{
			switch (value)
			{
				case "Ascending":
					return SortDirectionType.Ascending;
				case "Descending":
					return SortDirectionType.Descending;
				// Unmatched or null input throws InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SortDirectionType'.", value));
			}
		}
	}
}
