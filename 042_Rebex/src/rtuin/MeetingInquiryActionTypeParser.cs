/*
 * Maps meeting-inquiry action names to ddrdk members via an exact, case-sensitive string switch,
 * and throws InvalidOperationException when the name is not one of the nine listed.
 */
namespace rtuin {
    internal class MeetingInquiryActionTypeParser {
        public static ddrdk Parse(string value) {
            string key = value;
            switch (key) {
            case "SendCancellation":
                return ddrdk.kerue;
            case "ReviveMeeting":
                return ddrdk.qvbpm;
            case "SendUpdateForMaster":
                return ddrdk.wveuh;
            case "MeetingAlreadyExists":
                return ddrdk.oltrk;
            case "ExistingOccurrence":
                return ddrdk.vmfsq;
            case "HasDelegates":
                return ddrdk.uoine;
            case "DeletedVersionNotFound":
                return ddrdk.tqoyx;
            case "PairedCancellationFound":
                return ddrdk.zhwhr;
            case "FailedToRevive":
                return ddrdk.hmmyx;
            }
            // Null, empty or differently cased input such as "sendcancellation" ends here rather
            // than returning a default member.
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ClientIntentMeetingInquiryActionType\'.", value));
        }
    }
}
