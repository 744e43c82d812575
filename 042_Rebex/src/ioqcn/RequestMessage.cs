namespace ioqcn
{
	/// <summary>
	/// Represents a message that has a delivery or a read receipt request.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class RequestMessage : pyhvi
	{
		/// <summary>
		/// Null when no requester was supplied.
		/// </summary>
		public kmmsu Requester;
	}
}
