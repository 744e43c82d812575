/*
 * Parses the six free/busy status tokens into LegacyFreeBusyType, testing them in order and
 * throwing InvalidOperationException when none equals the input.
 */
using System;

namespace EwsSerialization {

	internal class LegacyFreeBusyTypeParser {
		
		public static global::LegacyFreeBusyType Parse(string p0) {
			if (p0 == "Free") {
				return global::LegacyFreeBusyType.Free;
			}
			if (p0 == "Tentative") {
				return global::LegacyFreeBusyType.Tentative;
			}
			if (p0 == "Busy") {
				return global::LegacyFreeBusyType.Busy;
			}
			// The token is the upper-case "OOF"; "Oof" or "oof" fails this check and ends in the
			// throw.
			if (p0 == "OOF") {
				return global::LegacyFreeBusyType.OOF;
			}
			if (p0 == "WorkingElsewhere") {
				return global::LegacyFreeBusyType.WorkingElsewhere;
			}
			if (p0 == "NoData") {
				return global::LegacyFreeBusyType.NoData;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'LegacyFreeBusyType'.", new object[] {p0}));
		}
	}
}
