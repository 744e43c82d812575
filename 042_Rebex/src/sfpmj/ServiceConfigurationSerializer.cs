/*
 * Maps the four sshsu values to fixed configuration names. Write emits the name through an
 * XmlWriter, and ToText returns it. The two methods carry identical pairs and must change
 * together.
 */
using System.Xml;

namespace sfpmj
{
    internal class ServiceConfigurationSerializer
    {
        /// <summary>
        /// One call adds exactly one name, so several names need one call each.
        /// </summary>
        public static void Write(XmlWriter writer, sshsu value)
        {
            switch (value)
            {
                case sshsu.hmgkk:
                    writer.WriteValue("MailTips"); break;
                case sshsu.wwtfp:
                    writer.WriteValue("UnifiedMessagingConfiguration"); break;
                case sshsu.ifstn:
                    writer.WriteValue("ProtectionRules"); break;
                case sshsu.auzsd:
                    writer.WriteValue("PolicyNudges"); break;
                default:
                    // Any value not among hmgkk, wwtfp, ifstn or auzsd throws here, and the writer
                    // has received nothing from this call.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(sshsu value)
        {
            switch (value)
            {
                case sshsu.hmgkk:
                    return "MailTips";
                case sshsu.wwtfp:
                    return "UnifiedMessagingConfiguration";
                case sshsu.ifstn:
                    return "ProtectionRules";
                case sshsu.auzsd:
                    return "PolicyNudges";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
