/*
 * Turns each of the four DeliverMeetingRequests members into its XML text. Write sends the text
 * into an open XmlWriter node, and ToXmlString returns it as a string. Every literal matches its
 * member name exactly, and both switches must list the same members, since each throws on anything
 * it does not match.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class DeliverMeetingRequestsSerializer
	{
        /// <summary>
        /// The caller must have opened the target element or attribute first; this call emits only
        /// the text.
        /// </summary>
        public static void Write(XmlWriter writer, DeliverMeetingRequests value)
        {
            switch (value) {
            case DeliverMeetingRequests.DelegatesOnly:
                writer.WriteValue("DelegatesOnly");
                return;
            case DeliverMeetingRequests.DelegatesAndMe:
                writer.WriteValue("DelegatesAndMe");
                return;
            case DeliverMeetingRequests.DelegatesAndSendInformationToMe:
                writer.WriteValue("DelegatesAndSendInformationToMe");
                return;
            case DeliverMeetingRequests.NoForward:
                writer.WriteValue("NoForward");
                return;
            default:
                // Any value outside the four cases lands here, and nothing has been written when
                // the exception is thrown.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Mirrors Write, with the same literals and the same out-of-range exception.
        /// </summary>
        public static string ToXmlString(DeliverMeetingRequests value)
        {
            switch (value) {
            case DeliverMeetingRequests.DelegatesOnly:
                return "DelegatesOnly";
            case DeliverMeetingRequests.DelegatesAndMe:
                return "DelegatesAndMe";
            case DeliverMeetingRequests.DelegatesAndSendInformationToMe:
                return "DelegatesAndSendInformationToMe";
            case DeliverMeetingRequests.NoForward:
                return "NoForward";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
