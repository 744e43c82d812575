namespace Rebex.Net
{
	/// <summary>
	/// Specifies a state of a message transfer.
	/// </summary>
	/// <remarks>
	/// This enum reflects a state of message transfer, which means consecutive sending of messages over the
	/// same connection. The states of more complex operations are not included in this enum, because
	/// more complex operations combine more primitive operations (primitive operation is a part of a complex operation
	/// which cannot be divided into more parts). Primitive operations are:
	/// <list type="number">
	/// <item>
	/// <term>Sending a DATA command to the server</term>
	/// </item>
	/// <item>
	/// <term>Sending a message's stream to the server</term>
	/// </item> 
	/// </list>
	/// Notice that sending many messages is implemented as a sequence of many primitive operations, resp. 
	/// certain combinations of primitive operations. There is a possibility to get a state of a current transfer using
	/// <see cref="SmtpClient.TransferState"/> property.
	/// </remarks>
	public enum SmtpTransferState
	{
		///<summary>
		/// There is not any data transfer in progress.
		///</summary>
		None = 0,

		///<summary>
		/// Sending message header or contents.
		///</summary>
		Sending = 2,
	}
}
