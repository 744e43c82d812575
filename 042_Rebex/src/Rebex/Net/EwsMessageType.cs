namespace Rebex.Net
{
	/// <summary>
	/// Specifies the type of a <see cref="EwsMessage"/>.
	/// </summary>
	public enum EwsMessageType
	{
		/// <summary>
		/// Unknown message type. Marks a <see cref="EwsItem"/> object instance that does not evaluate to any other type of message or post item.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Standard message from an Exchange Server mailbox.
		/// </summary>
		Message = 1,

		/// <summary>
		/// Item that represents a message that contains a meeting request.
		/// </summary>
		MeetingRequest = 2,

		/// <summary>
		/// Item that represents a message that contains meeting responses.
		/// </summary>
		MeetingResponse = 3,

		/// <summary>
		/// Item that represents a message that contains meeting cancellations.
		/// </summary>
		MeetingCancellation = 4,

		/// <summary>
		/// General message type.
		/// </summary>
		Item = -1,
	}
}
