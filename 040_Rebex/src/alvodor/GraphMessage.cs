/*
 * Holds one message as JsonMessageParser.ParseMessage fills it. When the requested fields equal
 * Id, only Id and ChangeKey are set and every other property stays null. Dates and booleans are
 * nullable, so an unset value stays distinct from false or a default date. Addresses use
 * MailAddress and MailAddressCollection, while body, flag and attachments are nested objects that
 * the parser leaves null when the part it is handed is null.
 */
using System;
using Rebex.Mime.Headers;

namespace alvodor
{
	internal class GraphMessage
	{
		private string id;
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		private string changeKey;
		public string ChangeKey
		{
			get { return changeKey; }
			set { changeKey = value; }
		}

		/// <summary>
		/// Unlike attachment and folder dates, which use a direct cast, the four message dates are
		/// set through gbdkp.jeonf.
		/// </summary>
		private DateTime? createdDateTime;
		public DateTime? CreatedDateTime
		{
			get { return createdDateTime; }
			set { createdDateTime = value; }
		}

		private DateTime? lastModifiedDateTime;
		public DateTime? LastModifiedDateTime
		{
			get { return lastModifiedDateTime; }
			set { lastModifiedDateTime = value; }
		}

		private DateTime? receivedDateTime;
		public DateTime? ReceivedDateTime
		{
			get { return receivedDateTime; }
			set { receivedDateTime = value; }
		}

		private DateTime? sentDateTime;
		public DateTime? SentDateTime
		{
			get { return sentDateTime; }
			set { sentDateTime = value; }
		}

		/// <summary>
		/// Filled by gbdkp.mlxoc from the "categories" entry.
		/// </summary>
		private string[] categories;
		public string[] Categories
		{
			get { return categories; }
			set { categories = value; }
		}

		private bool? hasAttachments;
		public bool? HasAttachments
		{
			get { return hasAttachments; }
			set { hasAttachments = value; }
		}

		private string internetMessageId;
		public string InternetMessageId
		{
			get { return internetMessageId; }
			set { internetMessageId = value; }
		}

		private string subject;
		public string Subject
		{
			get { return subject; }
			set { subject = value; }
		}

		private string bodyPreview;
		public string BodyPreview
		{
			get { return bodyPreview; }
			set { bodyPreview = value; }
		}

		/// <summary>
		/// Kept as the raw string from the "importance" key; nothing maps it to a fixed set of
		/// values.
		/// </summary>
		private string importance;
		public string Importance
		{
			get { return importance; }
			set { importance = value; }
		}

		private string parentFolderId;
		public string ParentFolderId
		{
			get { return parentFolderId; }
			set { parentFolderId = value; }
		}

		private string conversationId;
		public string ConversationId
		{
			get { return conversationId; }
			set { conversationId = value; }
		}

		private bool? isRead;
		public bool? IsRead
		{
			get { return isRead; }
			set { isRead = value; }
		}

		private bool? isDraft;
		public bool? IsDraft
		{
			get { return isDraft; }
			set { isDraft = value; }
		}

		private string webLink;
		public string WebLink
		{
			get { return webLink; }
			set { webLink = value; }
		}

		private GraphMessageBody body;
		public GraphMessageBody Body
		{
			get { return body; }
			set { body = value; }
		}

		/// <summary>
		/// A single address from gbdkp.bnvgg, whereas From below is a collection.
		/// </summary>
		private MailAddress sender;
		public MailAddress Sender
		{
			get { return sender; }
			set { sender = value; }
		}

		/// <summary>
		/// The field is named fromAddresses while the property is From; both refer to the value
		/// read from the "from" key.
		/// </summary>
		private MailAddressCollection fromAddresses;
		public MailAddressCollection From
		{
			get { return fromAddresses; }
			set { fromAddresses = value; }
		}

		private MailAddressCollection toRecipients;
		public MailAddressCollection ToRecipients
		{
			get { return toRecipients; }
			set { toRecipients = value; }
		}

		private MailAddressCollection ccRecipients;
		public MailAddressCollection CcRecipients
		{
			get { return ccRecipients; }
			set { ccRecipients = value; }
		}

		private MailAddressCollection bccRecipients;
		public MailAddressCollection BccRecipients
		{
			get { return bccRecipients; }
			set { bccRecipients = value; }
		}

		private MailAddressCollection replyTo;
		public MailAddressCollection ReplyTo
		{
			get { return replyTo; }
			set { replyTo = value; }
		}

		/// <summary>
		/// Set by ParseFlag, which returns null when given null.
		/// </summary>
		private GraphMessageFlag flag;
		public GraphMessageFlag Flag
		{
			get { return flag; }
			set { flag = value; }
		}

		/// <summary>
		/// A null value is not the same as an empty listing: ParseList returns null only when given
		/// null, and an empty listing when the collection it walks has no elements.
		/// </summary>
		private GraphAttachmentListing attachments;
		public GraphAttachmentListing Attachments
		{
			get { return attachments; }
			set { attachments = value; }
		}
	}
}
