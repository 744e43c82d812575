namespace ioqcn
{
	/// <summary>
	/// List of the available types of response messages.
	/// </summary>
	internal class RequestedResponseTypeType : pyhvi
	{
		/// <summary>
		/// Defaults to the first enum value when not assigned.
		/// </summary>
		public evlfq ResponseType;
	}
}
