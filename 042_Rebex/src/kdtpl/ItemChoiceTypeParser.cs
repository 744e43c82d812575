/*
 * Converts one of five exact strings into the matching gtpkk member, and throws for anything else.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class ItemChoiceTypeParser {
		public static gtpkk Parse(string value) {
			// ItemsChoiceType3Parser accepts these same five strings but returns nuhfv members, so
			// the parser chosen fixes the result type.
			switch (value) {
				case "And":
					return gtpkk.nkphu;
				case "RecipientIs":
					return gtpkk.dlrbu;
				case "True":
					return gtpkk.sifwc;
				case "AllInternal":
					return gtpkk.yiojt;
				case "SenderDepartments":
					return gtpkk.aimba;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ItemChoiceType'.", value));
			}
		}
	}
}
