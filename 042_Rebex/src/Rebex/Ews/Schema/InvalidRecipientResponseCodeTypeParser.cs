/*
 * Translates a response-code string for an invalid recipient into
 * InvalidRecipientResponseCodeType. Each accepted spelling is identical to a member name, and the
 * comparison is case-sensitive.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class InvalidRecipientResponseCodeTypeParser
	{
		public static InvalidRecipientResponseCodeType Parse(string value)
		{
			switch (value)
			{
			// Note the all-capital "STS" suffix: "CannotObtainTokenFromSts" would not match and
			// would throw.
			case "CannotObtainTokenFromSTS":
				return InvalidRecipientResponseCodeType.CannotObtainTokenFromSTS;
			case "OtherError":
				return InvalidRecipientResponseCodeType.OtherError;
			case "RecipientOrganizationFederatedWithUnknownTokenIssuer":
				return InvalidRecipientResponseCodeType.RecipientOrganizationFederatedWithUnknownTokenIssuer;
			case "RecipientOrganizationNotFederated":
				return InvalidRecipientResponseCodeType.RecipientOrganizationNotFederated;
			case "SystemPolicyBlocksSharingWithThisRecipient":
				return InvalidRecipientResponseCodeType.SystemPolicyBlocksSharingWithThisRecipient;
			}
			// An unknown code throws instead of mapping to OtherError, so a code missing from this
			// list shows up as a failure.
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'InvalidRecipientResponseCodeType'.", value));
		}
	}
}
