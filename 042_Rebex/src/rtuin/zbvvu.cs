/*
 * Maps five fixed spellings to dkpze members by exact, case-sensitive match; "OtherError" returns
 * dkpze.ofiwb like any listed code rather than acting as a fallback.
 */
using rtuin;

namespace rtuin {
	internal class zbvvu {
		public static dkpze qznpl(string value) {
			switch (value) {
			case "OtherError":
                return dkpze.ofiwb;
			case "RecipientOrganizationNotFederated":
                return dkpze.crbag;
			case "CannotObtainTokenFromSTS":
                return dkpze.ulmle;
			case "SystemPolicyBlocksSharingWithThisRecipient":
                return dkpze.yyacl;
			case "RecipientOrganizationFederatedWithUnknownTokenIssuer":
                return dkpze.nnxjp;
			}
			// Unlisted text and null end here.
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'InvalidRecipientResponseCodeType\'.");
		}
	}
}
