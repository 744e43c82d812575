/*
 * Converts "Anonymous" or "Default" into the matching obqio member, and throws for any other
 * string.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class DistinguishedUserTypeParser {
		public static obqio Parse(string value) {
			switch (value) {
				case "Anonymous":
					return obqio.hlplo;
				case "Default":
					return obqio.xvqtb;
				default:
					// Null, empty or differently cased input such as "default" throws here.
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'DistinguishedUserType'.", value));
			}
		}
	}
}
