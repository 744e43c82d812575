/*
 * Turns "Shallow" or "Deep" into a SearchFolderTraversalType member. All other strings, including
 * null, raise InvalidOperationException rather than selecting a default traversal.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class SearchFolderTraversalTypeParser
	{
		public static SearchFolderTraversalType Parse(string value)
		{
			switch (value)
			{
				case "Shallow":
					return SearchFolderTraversalType.Shallow;
				case "Deep":
					return SearchFolderTraversalType.Deep;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SearchFolderTraversalType'.", new object[]
			{
				value
			}));
		}
	}
}
