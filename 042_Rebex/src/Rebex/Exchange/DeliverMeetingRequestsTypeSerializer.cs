/*
 * Maps the four named DeliverMeetingRequestsType members to their XML text, which Write sends to
 * an XmlWriter and ToXmlString returns. Both switches carry the same list, and any other value
 * throws ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class DeliverMeetingRequestsTypeSerializer {
        
        public DeliverMeetingRequestsTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one value per call at the writer's current position.
        /// DelegatesAndSendInformationToMe is emitted as that single literal, with its spelling and
        /// case unchanged.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DeliverMeetingRequestsType value) {
            DeliverMeetingRequestsType current = value;
            switch (current) {
                case DeliverMeetingRequestsType.DelegatesOnly:
                    writer.WriteValue("DelegatesOnly");
                    return;
                case DeliverMeetingRequestsType.DelegatesAndMe:
                    writer.WriteValue("DelegatesAndMe");
                    return;
                case DeliverMeetingRequestsType.DelegatesAndSendInformationToMe:
                    writer.WriteValue("DelegatesAndSendInformationToMe");
                    return;
                case DeliverMeetingRequestsType.NoForward:
                    writer.WriteValue("NoForward");
                    return;
                // Reached before writing, so a rejected value leaves the writer as it was, and the
                // message shows value as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Gives the same mapping in string form and is kept in step with Write, so that a member
        /// handled by one is handled by the other.
        /// </summary>
        public static string ToXmlString(DeliverMeetingRequestsType value) {
            DeliverMeetingRequestsType current = value;
            switch (current) {
                case DeliverMeetingRequestsType.DelegatesOnly:
                    return "DelegatesOnly";
                case DeliverMeetingRequestsType.DelegatesAndMe:
                    return "DelegatesAndMe";
                case DeliverMeetingRequestsType.DelegatesAndSendInformationToMe:
                    return "DelegatesAndSendInformationToMe";
                case DeliverMeetingRequestsType.NoForward:
                    return "NoForward";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
