/*
 * Converts five response-code strings to the InvalidRecipientResponseCodeType members of the same
 * name and throws InvalidOperationException on any other input.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class InvalidRecipientResponseCodeTypeParser
    {
        /// <summary>
        /// Acronyms inside the literals keep their casing, so "CannotObtainTokenFromSTS" is
        /// accepted and "CannotObtainTokenFromSts" is not. A code that exists in the enum but has
        /// no case in this switch also ends in the throw.
        /// </summary>
        public static InvalidRecipientResponseCodeType Parse(string p0) { switch (p0) { case "OtherError": return InvalidRecipientResponseCodeType.OtherError; case "RecipientOrganizationNotFederated": return InvalidRecipientResponseCodeType.RecipientOrganizationNotFederated; case "CannotObtainTokenFromSTS": return InvalidRecipientResponseCodeType.CannotObtainTokenFromSTS; case "SystemPolicyBlocksSharingWithThisRecipient": return InvalidRecipientResponseCodeType.SystemPolicyBlocksSharingWithThisRecipient; case "RecipientOrganizationFederatedWithUnknownTokenIssuer": return InvalidRecipientResponseCodeType.RecipientOrganizationFederatedWithUnknownTokenIssuer; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'InvalidRecipientResponseCodeType\'.", p0)); }
    }
}
