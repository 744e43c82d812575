namespace ioqcn
{
	/// <summary>
	/// Represents Delivery Status Notification, or Non-Delivery Report/Read Receipt in an Exchange mailbox, e.g. <c>REPORT.IPM.Note.NDR</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class NdrMessage : pyhvi
	{
		public System.DateTime ReportTime;

		/// <summary>
		/// Each Specified flag marks whether the matching value field was present; the value alone
		/// cannot show absence.
		/// </summary>
		public bool ReportTimeSpecified;

		public System.DateTime ArrivalTime;

		public bool ArrivalTimeSpecified;

		public int StatusCode;

		public bool StatusCodeSpecified;

		public hefdj ReportType;

		public bool ReportTypeSpecified;
	}
}
