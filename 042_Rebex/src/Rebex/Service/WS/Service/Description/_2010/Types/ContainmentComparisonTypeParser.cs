/*
 * Maps the eight exact names of ContainmentComparisonType to their members; any other string
 * throws InvalidOperationException with the rejected text in the message.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class ContainmentComparisonTypeParser {
		
		public static ContainmentComparisonType Parse(string value) {
			// Each combined name is matched as one whole case-sensitive token, not built from
			// parts: "LooseAndIgnoreCase" hits its own case, while "IgnoreCase Loose" or
			// "Loose,IgnoreCase" matches nothing and throws.
			switch (value) {
				case "Exact":
					return ContainmentComparisonType.Exact;
				case "IgnoreCase":
					return ContainmentComparisonType.IgnoreCase;
				case "IgnoreNonSpacingCharacters":
					return ContainmentComparisonType.IgnoreNonSpacingCharacters;
				case "Loose":
					return ContainmentComparisonType.Loose;
				case "IgnoreCaseAndNonSpacingCharacters":
					return ContainmentComparisonType.IgnoreCaseAndNonSpacingCharacters;
				case "LooseAndIgnoreCase":
					return ContainmentComparisonType.LooseAndIgnoreCase;
				case "LooseAndIgnoreNonSpace":
					return ContainmentComparisonType.LooseAndIgnoreNonSpace;
				case "LooseAndIgnoreCaseAndIgnoreNonSpace":
					return ContainmentComparisonType.LooseAndIgnoreCaseAndIgnoreNonSpace;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ContainmentComparisonType'.", value));
		}
	}
}
