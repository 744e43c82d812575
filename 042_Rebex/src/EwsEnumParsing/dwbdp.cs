/*
 * Parses the eight ContainmentComparisonType names into their members by comparing the whole
 * string case-sensitively, and throws InvalidOperationException on any other value.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class ContainmentComparisonTypeParser
	{
		public static ContainmentComparisonType Parse(string value)
		{
			switch (value)
			{
				case "Exact":
					return ContainmentComparisonType.Exact;
				case "IgnoreCase":
					return ContainmentComparisonType.IgnoreCase;
				case "IgnoreNonSpacingCharacters":
					return ContainmentComparisonType.IgnoreNonSpacingCharacters;
				case "Loose":
					return ContainmentComparisonType.Loose;
				// Each combined mode is its own literal, so this name is matched as a single
				// string and is not assembled from "IgnoreCase" plus another case.
				case "IgnoreCaseAndNonSpacingCharacters":
					return ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters;
				case "LooseAndIgnoreCase":
					return ContainmentComparisonType.LooseAndIgnoreCase;
				// The combined Loose names use the short form "IgnoreNonSpace", so
				// "LooseAndIgnoreNonSpacingCharacters" matches no case and throws.
				case "LooseAndIgnoreNonSpace":
					return ContainmentComparisonType.LooseAndIgnoreNonSpace;
				case "LooseAndIgnoreCaseAndIgnoreNonSpace":
					return ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ContainmentComparisonType'.", new object[]
			{
				value
			}));
		}
	}
}
