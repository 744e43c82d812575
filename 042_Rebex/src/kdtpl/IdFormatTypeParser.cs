/*
 * Converts the exact text of an identifier format into the matching zkrle member, and throws for
 * any string outside the six accepted ones.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class IdFormatTypeParser {
		public static zkrle Parse(string value) {
			// The match is case-sensitive: Parse("HexEntryId") returns zkrle.dadkf, while
			// "HexEntryID" throws.
			switch (value) {
				case "EwsId":
					return zkrle.ueumn;
				case "EntryId":
					return zkrle.nmqte;
				case "HexEntryId":
					return zkrle.dadkf;
				case "StoreId":
					return zkrle.enekm;
				case "OwaId":
					return zkrle.ylcha;
				case "EwsLegacyId":
					return zkrle.nsglw;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'IdFormatType'.", value));
			}
		}
	}
}
