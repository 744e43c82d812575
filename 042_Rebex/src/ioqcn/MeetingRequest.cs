namespace ioqcn
{
	/// <summary>
	/// Represents a request to attend a meeting or a webinar, e.g. <c>IPM.Schedule.Meeting.Request</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class MeetingRequest : pyhvi
	{
		/// <summary>
		/// Organizer and attendees are left null unless the caller or the parser fills them.
		/// </summary>
		public kmmsu Organizer;

		public bznjn[] RequiredAttendees;

		public fnifb MeetingRequestType;
	}
}
