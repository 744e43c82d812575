/*
 * Accepts only the exact text "RightsProtectMessage", returning igobb.loswp; every other input,
 * null included, throws.
 */
using rtuin;

namespace rtuin {
	internal class oqxre {
		public static igobb heskp(string value) {
			switch (value) {
			case "RightsProtectMessage":
                return igobb.loswp;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'ProtectionRuleActionKindType\'.");
		}
	}
}
