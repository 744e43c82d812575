namespace ioqcn
{
	/// <summary>
	/// Represents a message in an Exchange mailbox, e.g. <c>IPM.Note</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class MailItem : pyhvi
	{
		/// <summary>
		/// Fields are plain public slots filled by the protocol serializer; none are validated or
		/// defaulted here.
		/// </summary>
		public string ConversationTopic;

		public pxhsu Recipients;

		public kmmsu Sender;

		public string ConversationIndex;

		public bool IsReadReceiptRequested;

		/// <summary>
		/// When false, IsReadReceiptRequested is treated as absent rather than false, so set both
		/// together.
		/// </summary>
		public bool IsReadReceiptRequestedSpecified;

		public string InternetMessageId;

		public emohe[] ReplyTo;
	}
}
