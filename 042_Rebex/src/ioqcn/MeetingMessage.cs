namespace ioqcn
{
	/// <summary>
	/// Represents a meeting-related message in an Exchange mailbox, e.g. <c>IPM.Schedule.Meeting.Request</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class MeetingMessage : pyhvi
	{
		public string Uid;

		public string Location;

		public kmmsu Organizer;

		public kmmsu ReceivedBy;

		public kmmsu ReceivedRepresenting;

		public string ResponseType;

		public System.DateTime Start;

		/// <summary>
		/// Start is a value type, so this flag is the only way to tell "not sent" from the default
		/// DateTime.
		/// </summary>
		public bool StartSpecified;

		public System.DateTime End;

		/// <summary>
		/// Same pairing as Start: End carries meaning only while EndSpecified is true.
		/// </summary>
		public bool EndSpecified;

		public string MeetingRequestType;

		public kmmsu Sender;

		public string Subject;

		public string Body;

		public emohe[] Attendees;
	}
}
