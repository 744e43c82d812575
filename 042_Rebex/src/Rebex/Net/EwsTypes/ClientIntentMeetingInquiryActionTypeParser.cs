/*
 * Maps a text token to the matching ClientIntentMeetingInquiryActionType member, and accepts nine
 * tokens, each spelled exactly like the member it returns.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// ClientIntentMeetingInquiryActionType
	internal class ClientIntentMeetingInquiryActionTypeParser
	{
		public static ClientIntentMeetingInquiryActionType Parse(string value)
		{
			// The string switch compares ordinally and case-sensitively, so "sendCancellation" or
			// a token with surrounding spaces matches nothing, and a null value matches no case
			// either.
			switch (value)
			{
				case "SendCancellation":
					return ClientIntentMeetingInquiryActionType.SendCancellation;
				case "ReviveMeeting":
					return ClientIntentMeetingInquiryActionType.ReviveMeeting;
				case "SendUpdateForMaster":
					return ClientIntentMeetingInquiryActionType.SendUpdateForMaster;
				case "MeetingAlreadyExists":
					return ClientIntentMeetingInquiryActionType.MeetingAlreadyExists;
				case "ExistingOccurrence":
					return ClientIntentMeetingInquiryActionType.ExistingOccurrence;
				case "HasDelegates":
					return ClientIntentMeetingInquiryActionType.HasDelegates;
				case "DeletedVersionNotFound":
					return ClientIntentMeetingInquiryActionType.DeletedVersionNotFound;
				case "PairedCancellationFound":
					return ClientIntentMeetingInquiryActionType.PairedCancellationFound;
				case "FailedToRevive":
					return ClientIntentMeetingInquiryActionType.FailedToRevive;
			}
			// Any unmatched input ends here instead of yielding a default member, and the message
			// quotes the rejected value.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ClientIntentMeetingInquiryActionType'.", value));
		}
	}
}
