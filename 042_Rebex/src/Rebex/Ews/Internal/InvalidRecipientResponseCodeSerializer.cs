/*
 * Maps the five InvalidRecipientResponseCode members to XML text, through an XmlWriter or as a
 * returned string. Four literals equal their member names. CannotObtainTokenFromSts is the
 * exception: it becomes "CannotObtainTokenFromSTS" with an upper-case suffix, so ToString on the
 * enum would not give the same text. Both switches must keep that spelling and the same set of
 * members.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class InvalidRecipientResponseCodeSerializer
	{
        public static void Write(XmlWriter writer, InvalidRecipientResponseCode value)
        {
            switch (value) {
            case InvalidRecipientResponseCode.OtherError:
                writer.WriteValue("OtherError");
                return;
            case InvalidRecipientResponseCode.RecipientOrganizationNotFederated:
                writer.WriteValue("RecipientOrganizationNotFederated");
                return;
            // The literal ends in upper-case "STS" while the member ends in "Sts", so this case
            // cannot be replaced by the member name.
            case InvalidRecipientResponseCode.CannotObtainTokenFromSts:
                writer.WriteValue("CannotObtainTokenFromSTS");
                return;
            case InvalidRecipientResponseCode.SystemPolicyBlocksSharingWithThisRecipient:
                writer.WriteValue("SystemPolicyBlocksSharingWithThisRecipient");
                return;
            case InvalidRecipientResponseCode.RecipientOrganizationFederatedWithUnknownTokenIssuer:
                writer.WriteValue("RecipientOrganizationFederatedWithUnknownTokenIssuer");
                return;
            default:
                // Values outside the five cases throw before any text reaches the writer.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlString(InvalidRecipientResponseCode value)
        {
            switch (value) {
            case InvalidRecipientResponseCode.OtherError:
                return "OtherError";
            case InvalidRecipientResponseCode.RecipientOrganizationNotFederated:
                return "RecipientOrganizationNotFederated";
            // The "STS" casing here must match Write, or the two methods would produce different
            // text for the same value.
            case InvalidRecipientResponseCode.CannotObtainTokenFromSts:
                return "CannotObtainTokenFromSTS";
            case InvalidRecipientResponseCode.SystemPolicyBlocksSharingWithThisRecipient:
                return "SystemPolicyBlocksSharingWithThisRecipient";
            case InvalidRecipientResponseCode.RecipientOrganizationFederatedWithUnknownTokenIssuer:
                return "RecipientOrganizationFederatedWithUnknownTokenIssuer";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
