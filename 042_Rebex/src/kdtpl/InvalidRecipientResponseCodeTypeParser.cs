/*
 * Converts the exact text of an invalid-recipient response code into the matching fvbfe member.
 * Any string that is not one of the five listed codes throws.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class InvalidRecipientResponseCodeTypeParser {
		public static fvbfe Parse(string value) {
			// "OtherError" is an ordinary case. Unrecognised codes are not mapped to fvbfe.unxon
			// but throw at the default instead.
			switch (value) {
				case "RecipientOrganizationNotFederated":
					return fvbfe.ndhfl;
				case "CannotObtainTokenFromSTS":
					return fvbfe.iaalk;
				case "OtherError":
					return fvbfe.unxon;
				case "RecipientOrganizationFederatedWithUnknownTokenIssuer":
					return fvbfe.whemd;
				case "SystemPolicyBlocksSharingWithThisRecipient":
					return fvbfe.kawli;
				default:
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'InvalidRecipientResponseCodeType'.", value));
			}
		}
	}
}
