/*
 * Maps a string onto DeliverMeetingRequestsType with a case-sensitive switch. Each of the four
 * accepted names returns its matching member. Any other text throws the exception below, including
 * null, an empty string or a different casing such as "noforward".
 */
namespace Rebex.Mail.Ews
{
    using System;

    internal class DeliverMeetingRequestsTypeParser
    {
        public static DeliverMeetingRequestsType Parse(string p0)
        {
            switch (p0)
            {
                case "DelegatesOnly":
                    return DeliverMeetingRequestsType.DelegatesOnly;

                case "DelegatesAndMe":
                    return DeliverMeetingRequestsType.DelegatesAndMe;

                case "DelegatesAndSendInformationToMe":
                    return DeliverMeetingRequestsType.DelegatesAndSendInformationToMe;

                case "NoForward":
                    return DeliverMeetingRequestsType.NoForward;
            }
            throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'DeliverMeetingRequestsType'.", new object[] { p0 }));
        }
    }
}
