/*
 * Converts a SendInvitationsMode into the XML text SendToNone, SendOnlyToAll or
 * SendToAllAndSaveCopy, either through an XmlWriter or as a returned string; both methods share
 * the same three cases.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class SendInvitationsModeSerializer {
        public static void Write(XmlWriter writer, SendInvitationsMode value) {
            // Each case writes one literal and returns, so one call adds one token to the open
            // element or attribute.
            switch (value) {
                case SendInvitationsMode.SendToNone:
                    writer.WriteValue("SendToNone");
                    return;
                case SendInvitationsMode.SendOnlyToAll:
                    writer.WriteValue("SendOnlyToAll");
                    return;
                case SendInvitationsMode.SendToAllAndSaveCopy:
                    writer.WriteValue("SendToAllAndSaveCopy");
                    return;
                // Values with no case throw before the writer is used.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((SendInvitationsMode) (value))));;
            }
        }

        public static string ToXmlString(SendInvitationsMode value) {
            switch (value) {
                case SendInvitationsMode.SendToNone:
                    return "SendToNone";
                case SendInvitationsMode.SendOnlyToAll:
                    return "SendOnlyToAll";
                case SendInvitationsMode.SendToAllAndSaveCopy:
                    return "SendToAllAndSaveCopy";
                // The string form throws on the same values.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((SendInvitationsMode) (value))));;
            }
        }
    }
}
