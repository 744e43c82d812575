/*
 * Converts "Deep" or "Shallow" into SearchFolderTraversalType. There is no default traversal, so
 * unmatched or null text throws InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class SearchFolderTraversalTypeParser
	{
		public static SearchFolderTraversalType Parse(string value)
		{
			switch (value)
			{
			case "Deep":
				return SearchFolderTraversalType.Deep;
			case "Shallow":
				return SearchFolderTraversalType.Shallow;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'SearchFolderTraversalType'.", value));
		}
	}
}
