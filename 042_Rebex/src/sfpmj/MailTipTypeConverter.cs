/*
 * Turns mail tip type values into XML names such as "OutOfOfficeMessage" or "MaxMessageSize";
 * Write sends the name returned by ToText to the XmlWriter. Each call writes exactly one name, so
 * dkgso is written as the single word "All" rather than being expanded into the other tips.
 */
using System;
using System.Xml;

using Rebex.Net;

namespace sfpmj {
    /// <summary class='internal'>
    /// Converts mail tip types to their XML text form.
    /// </summary>
    internal class MailTipTypeConverter {
        /// <exclude />
        public static void Write(XmlWriter writer, brubb value) {
            writer.WriteValue(ToText(value));
        }

        /// <exclude />
        public static string ToText(brubb value) {
            switch (value) {
                case brubb.dkgso: return "All";
                case brubb.ejvsf: return "OutOfOfficeMessage";
                case brubb.mnyxk: return "MailboxFullStatus";
                case brubb.uwsnz: return "CustomMailTip";
                case brubb.ueovi: return "ExternalMemberCount";
                case brubb.gyeds: return "TotalMemberCount";
                case brubb.njlrk: return "MaxMessageSize";
                case brubb.qcjlm: return "DeliveryRestriction";
                case brubb.sipjt: return "InvalidRecipient";
                case brubb.tkjly: return "ModerationStatus";
                case brubb.voraf: return "Scope";
                default:
                    // Any value without one of the eleven cases throws, so an enum member needs a
                    // case here before it can be written.
                    throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] { value }));
            }
        }
    }
}
