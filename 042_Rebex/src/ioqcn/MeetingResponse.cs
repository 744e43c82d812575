namespace ioqcn
{
	/// <summary>
	/// Represents a meeting or a webinar object, e.g. <c>IPM.Schedule.Meeting.Resp.Pos</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class MeetingResponse : pyhvi
	{
		/// <summary>
		/// May be null or empty; nothing here guarantees at least one response.
		/// </summary>
		public uxltw[] Responses;
	}
}
