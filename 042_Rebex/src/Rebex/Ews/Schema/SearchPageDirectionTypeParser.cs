/*
 * Maps "Previous" or "Next" to SearchPageDirectionType with an exact string switch.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class SearchPageDirectionTypeParser
	{
		public static SearchPageDirectionType Parse(string value)
		{
			switch (value)
			{
				case "Previous":
					return SearchPageDirectionType.Previous;
				case "Next":
					return SearchPageDirectionType.Next;
				// Other input, including null or lower-case text, throws
				// InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SearchPageDirectionType'.", value));
			}
		}
	}
}
