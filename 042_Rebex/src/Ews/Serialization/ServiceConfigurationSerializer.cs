/*
 * Maps the four ServiceConfiguration values, MailTips, UnifiedMessagingConfiguration,
 * ProtectionRules and PolicyNudges, to fixed XML text, written through an XmlWriter or returned as
 * a string. Both methods hold the same table, so a new member needs a case in each.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ServiceConfigurationSerializer {
        public static void Write(XmlWriter writer, ServiceConfiguration value) {
            // The caller must have an element or attribute open, since WriteValue supplies only
            // its text content.
            switch (value) {
                case ServiceConfiguration.MailTips:
                    writer.WriteValue("MailTips");
                    return;
                case ServiceConfiguration.UnifiedMessagingConfiguration:
                    writer.WriteValue("UnifiedMessagingConfiguration");
                    return;
                case ServiceConfiguration.ProtectionRules:
                    writer.WriteValue("ProtectionRules");
                    return;
                case ServiceConfiguration.PolicyNudges:
                    writer.WriteValue("PolicyNudges");
                    return;
                // Any unmatched value, including a cast integer, throws
                // ArgumentOutOfRangeException before the writer is touched.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ServiceConfiguration) (value))));;
            }
        }

        public static string ToXmlString(ServiceConfiguration value) {
            switch (value) {
                case ServiceConfiguration.MailTips:
                    return "MailTips";
                case ServiceConfiguration.UnifiedMessagingConfiguration:
                    return "UnifiedMessagingConfiguration";
                case ServiceConfiguration.ProtectionRules:
                    return "ProtectionRules";
                case ServiceConfiguration.PolicyNudges:
                    return "PolicyNudges";
                // Unmatched values throw here as well, so the method never returns null.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ServiceConfiguration) (value))));;
            }
        }
    }
}
