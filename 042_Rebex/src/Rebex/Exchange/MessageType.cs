/*
 * Mail message extending ItemType with sender, recipients, receipt requests, threading data, and
 * approval, voting and reminder details. Recipient lists are EmailAddressType arrays, while single
 * parties use SingleRecipientType; the bool fields pair with Specified flags because they cannot
 * be null.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class MessageType:ItemType
	{
		public SingleRecipientType Sender;

        public EmailAddressType[] ToRecipients;

        public EmailAddressType[] CcRecipients;

        public EmailAddressType[] BccRecipients;

		public bool IsReadReceiptRequested;

		public bool IsReadReceiptRequestedSpecified;

		public bool IsDeliveryReceiptRequested;

		public bool IsDeliveryReceiptRequestedSpecified;

		/// <summary>
		/// Binary conversation index, kept beside the text ConversationTopic.
		/// </summary>
		public byte[] ConversationIndex;

		public string ConversationTopic;

		public SingleRecipientType From;

		public string InternetMessageId;

		public bool IsRead;

		public bool IsReadSpecified;

		public bool IsResponseRequested;

		public bool IsResponseRequestedSpecified;

		public string References;

        public EmailAddressType[] ReplyTo;

		public SingleRecipientType ReceivedBy;

		public SingleRecipientType ReceivedRepresenting;

		public ApprovalRequestDataType ApprovalRequestData;

		public VotingInformationType VotingInformation;

		public ReminderMessageDataType ReminderMessageData;
	}
}
