/*
 * Converts the single accepted string "RightsProtectMessage" into zdiup.krrip.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class ProtectionRuleActionKindTypeParser {
		public static zdiup Parse(string value) {
			// Every other input, null included, throws.
			switch (value) {
				case "RightsProtectMessage":
					return zdiup.krrip;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ProtectionRuleActionKindType'.", value));
			}
		}
	}
}
