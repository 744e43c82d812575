/*
 * Converts the five named InvalidRecipientResponseCodeType members into XML text. Write puts the
 * text on an XmlWriter and ToXmlString returns it. Both rely on matching switches, so a member
 * added to one must be added to the other. Values with no case raise ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class InvalidRecipientResponseCodeTypeSerializer {
        
        public InvalidRecipientResponseCodeTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one literal per call at the writer's current position and returns at once.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, InvalidRecipientResponseCodeType value) {
            InvalidRecipientResponseCodeType current = value;
            switch (current) {
                case InvalidRecipientResponseCodeType.OtherError:
                    writer.WriteValue("OtherError");
                    return;
                case InvalidRecipientResponseCodeType.RecipientOrganizationNotFederated:
                    writer.WriteValue("RecipientOrganizationNotFederated");
                    return;
                // This literal ends in upper-case STS and is written exactly as spelled. The
                // output is fixed case-sensitive text and is not derived from the member name at
                // run time.
                case InvalidRecipientResponseCodeType.CannotObtainTokenFromSTS:
                    writer.WriteValue("CannotObtainTokenFromSTS");
                    return;
                case InvalidRecipientResponseCodeType.SystemPolicyBlocksSharingWithThisRecipient:
                    writer.WriteValue("SystemPolicyBlocksSharingWithThisRecipient");
                    return;
                case InvalidRecipientResponseCodeType.RecipientOrganizationFederatedWithUnknownTokenIssuer:
                    writer.WriteValue("RecipientOrganizationFederatedWithUnknownTokenIssuer");
                    return;
                // Thrown before anything is written, and the message carries value as formatted by
                // string.Format.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the same text Write emits; for example, OtherError yields OtherError.
        /// </summary>
        public static string ToXmlString(InvalidRecipientResponseCodeType value) {
            InvalidRecipientResponseCodeType current = value;
            switch (current) {
                case InvalidRecipientResponseCodeType.OtherError:
                    return "OtherError";
                case InvalidRecipientResponseCodeType.RecipientOrganizationNotFederated:
                    return "RecipientOrganizationNotFederated";
                case InvalidRecipientResponseCodeType.CannotObtainTokenFromSTS:
                    return "CannotObtainTokenFromSTS";
                case InvalidRecipientResponseCodeType.SystemPolicyBlocksSharingWithThisRecipient:
                    return "SystemPolicyBlocksSharingWithThisRecipient";
                case InvalidRecipientResponseCodeType.RecipientOrganizationFederatedWithUnknownTokenIssuer:
                    return "RecipientOrganizationFederatedWithUnknownTokenIssuer";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
