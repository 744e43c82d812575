/*
 * Defines nine meeting-inquiry action values and converts each one to the exact text used in XML.
 * Write sends that text to an XmlWriter at the writer's current position. ToXmlString returns the
 * same text as a string. Both methods switch on the value and hold identical literal spellings, so
 * an edit to one case list must be copied to the other. Neither method keeps state, and both
 * reject any integer that is not one of the named members.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// Members take the default numbering 0 through 8 in declaration order. A cast value such as
	/// (ClientIntentMeetingInquiryActionType)9 has no case in the serializer, so both methods throw
	/// for it.
	/// </summary>
	public enum ClientIntentMeetingInquiryActionType {
		SendCancellation,
		ReviveMeeting,
		SendUpdateForMaster,
		MeetingAlreadyExists,
		ExistingOccurrence,
		HasDelegates,
		DeletedVersionNotFound,
		PairedCancellationFound,
		FailedToRevive,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	/// <summary>
	/// Holds only static methods. Each case writes a fixed literal, so renaming a member in C#
	/// leaves the written text unchanged until its literal is edited too.
	/// </summary>
	internal class ClientIntentMeetingInquiryActionTypeSerializer {
		public ClientIntentMeetingInquiryActionTypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, ClientIntentMeetingInquiryActionType value) {
			switch (value) {
				case ClientIntentMeetingInquiryActionType.SendCancellation: {
					writer.WriteValue("SendCancellation");
					break;
				}
				case ClientIntentMeetingInquiryActionType.ReviveMeeting: {
					writer.WriteValue("ReviveMeeting");
					break;
				}
				case ClientIntentMeetingInquiryActionType.SendUpdateForMaster: {
					writer.WriteValue("SendUpdateForMaster");
					break;
				}
				case ClientIntentMeetingInquiryActionType.MeetingAlreadyExists: {
					writer.WriteValue("MeetingAlreadyExists");
					break;
				}
				case ClientIntentMeetingInquiryActionType.ExistingOccurrence: {
					writer.WriteValue("ExistingOccurrence");
					break;
				}
				case ClientIntentMeetingInquiryActionType.HasDelegates: {
					writer.WriteValue("HasDelegates");
					break;
				}
				case ClientIntentMeetingInquiryActionType.DeletedVersionNotFound: {
					writer.WriteValue("DeletedVersionNotFound");
					break;
				}
				case ClientIntentMeetingInquiryActionType.PairedCancellationFound: {
					writer.WriteValue("PairedCancellationFound");
					break;
				}
				case ClientIntentMeetingInquiryActionType.FailedToRevive: {
					writer.WriteValue("FailedToRevive");
					break;
				}
				default: {
					// For an undefined value the message shows its number, for example 'Argument
					// value '9' is out of range of valid values.', and nothing has been written to
					// the writer.
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		public static string ToXmlString(ClientIntentMeetingInquiryActionType value) {
			switch (value) {
				case ClientIntentMeetingInquiryActionType.SendCancellation: {
					return "SendCancellation";
				}
				case ClientIntentMeetingInquiryActionType.ReviveMeeting: {
					return "ReviveMeeting";
				}
				case ClientIntentMeetingInquiryActionType.SendUpdateForMaster: {
					return "SendUpdateForMaster";
				}
				case ClientIntentMeetingInquiryActionType.MeetingAlreadyExists: {
					return "MeetingAlreadyExists";
				}
				case ClientIntentMeetingInquiryActionType.ExistingOccurrence: {
					return "ExistingOccurrence";
				}
				case ClientIntentMeetingInquiryActionType.HasDelegates: {
					return "HasDelegates";
				}
				case ClientIntentMeetingInquiryActionType.DeletedVersionNotFound: {
					return "DeletedVersionNotFound";
				}
				case ClientIntentMeetingInquiryActionType.PairedCancellationFound: {
					return "PairedCancellationFound";
				}
				case ClientIntentMeetingInquiryActionType.FailedToRevive: {
					return "FailedToRevive";
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
