/*
 * Turns an exact text token into a BodyTypeType value, accepting "HTML" or "Text" and throwing
 * InvalidOperationException for anything else.
 */
using System;

namespace EwsSerialization {

	internal class BodyTypeTypeParser {
		
		public static global::BodyTypeType Parse(string p0) {
			if (p0 == "HTML") {
				return global::BodyTypeType.HTML;
			}
			if (p0 == "Text") {
				return global::BodyTypeType.Text;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeType'.", new object[] {p0}));
		}
	}
}
