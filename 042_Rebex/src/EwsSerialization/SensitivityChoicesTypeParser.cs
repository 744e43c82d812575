/*
 * Parses the four sensitivity tokens, Normal through Confidential, into the namespaced
 * SensitivityChoicesType enum rather than a global one, throwing InvalidOperationException for
 * unmatched text.
 */
using System;

namespace EwsSerialization {

	internal class SensitivityChoicesTypeParser {
		
		public static global::Rebex.Exchange.SensitivityChoicesType Parse(string p0) {
			if (p0 == "Normal") {
				return global::Rebex.Exchange.SensitivityChoicesType.Normal;
			}
			if (p0 == "Personal") {
				return global::Rebex.Exchange.SensitivityChoicesType.Personal;
			}
			if (p0 == "Private") {
				return global::Rebex.Exchange.SensitivityChoicesType.Private;
			}
			if (p0 == "Confidential") {
				return global::Rebex.Exchange.SensitivityChoicesType.Confidential;
			}
			// The message text names only SensitivityChoicesType, without its namespace, though
			// the returned type is namespaced.
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'SensitivityChoicesType'.", new object[] {p0}));
		}
	}
}
