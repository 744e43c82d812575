/*
 * Converts one of five exact strings into the matching nuhfv member, and throws for anything else.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class ItemsChoiceType3Parser {
		public static nuhfv Parse(string value) {
			// The accepted strings equal those of ItemChoiceTypeParser. Parse("True") here returns
			// nuhfv.rjshk, not a gtpkk member.
			switch (value) {
				case "And":
					return nuhfv.btjni;
				case "RecipientIs":
					return nuhfv.vvvcz;
				case "True":
					return nuhfv.rjshk;
				case "AllInternal":
					return nuhfv.elznk;
				case "SenderDepartments":
					return nuhfv.uhqar;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType3'.", value));
			}
		}
	}
}
