namespace ioqcn
{
	/// <summary>
	/// Represents a voting-related message in an Exchange mailbox, e.g. <c>IPC.MS.Voting.Request</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class VotingMessage : pyhvi
	{
		/// <summary>
		/// Carries no fields of its own; everything comes from the base type.
		/// </summary>
		public VotingMessage()
		{
		}
	}
}
