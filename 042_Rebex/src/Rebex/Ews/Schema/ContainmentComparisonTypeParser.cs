/*
 * Converts a comparison-mode string into the ContainmentComparisonType member of the same name.
 * Eight spellings are accepted, and any other input, including one that differs only in letter
 * case, ends in an InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Schema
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
			case "IgnoreCaseAndNonSpacingCharacters":
				return ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters;
			case "IgnoreNonSpacingCharacters":
				return ContainmentComparisonType.IgnoreNonSpacingCharacters;
			case "Loose":
				return ContainmentComparisonType.Loose;
			case "LooseAndIgnoreCase":
				return ContainmentComparisonType.LooseAndIgnoreCase;
			// This case and the next end in "IgnoreNonSpace", not "IgnoreNonSpacingCharacters" as
			// the earlier cases do, and the text must match that exactly.
			case "LooseAndIgnoreCaseAndIgnoreNonSpace":
				return ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace;
			case "LooseAndIgnoreNonSpace":
				return ContainmentComparisonType.LooseAndIgnoreNonSpace;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ContainmentComparisonType'.", value));
		}
	}
}
