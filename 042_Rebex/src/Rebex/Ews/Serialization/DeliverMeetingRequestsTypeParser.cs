/*
 * Maps "DelegatesOnly", "DelegatesAndMe", "DelegatesAndSendInformationToMe" and "NoForward" to
 * DeliverMeetingRequestsType. The match is whole-string and case-sensitive, so "DelegatesAndMe "
 * with a trailing space throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class DeliverMeetingRequestsTypeParser
    {
        public static DeliverMeetingRequestsType Parse(string p0) { switch (p0) { case "DelegatesOnly": return DeliverMeetingRequestsType.DelegatesOnly; case "DelegatesAndMe": return DeliverMeetingRequestsType.DelegatesAndMe; case "DelegatesAndSendInformationToMe": return DeliverMeetingRequestsType.DelegatesAndSendInformationToMe; case "NoForward": return DeliverMeetingRequestsType.NoForward; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'DeliverMeetingRequestsType\'.", p0)); }
    }
}
