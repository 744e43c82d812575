namespace ioqcn
{
	/// <summary>
	/// Represents a response message returned by an item-modifying operation.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal class ResponseMessageType : pyhvi
	{
		/// <summary>
		/// MessageDetails may be null when the server gives no detail lines.
		/// </summary>
		public evlfq ResponseClass;

		public string MessageText;

		public string[] MessageDetails;
	}
}
