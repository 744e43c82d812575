namespace ioqcn
{
	/// <summary>
	/// Represents a message scheduled with a specific date and time for sending in an Exchange mailbox, e.g. <c>IPM.OC.SMTPPos</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class ScheduledMessage : pyhvi
	{
		/// <summary>
		/// Schedule and ScheduleId are independent slots; neither is checked against the other.
		/// </summary>
		public kmmsu Sender;

		public string ScheduleId;

		public zjfni Schedule;
	}
}
