namespace Rebex.Net
{
	/// <summary>
	/// Specifies the current state of SMTP client object.
	/// </summary>
	/// <remarks>
	/// This enumeration allows you to get more detailed information about SMTP object's current state than using the <see cref="IRebexState.IsConnected"/> and <see cref="SmtpClient.TransferState"/> can give you.
	/// </remarks>
	public enum SmtpState
	{
		/// <summary>
		/// SMTP client is disconnected from the server.
		/// </summary>
		Disconnected,

		/// <summary>
		/// SMTP client is currently creating a control connection to the server.
		/// </summary>
		Connecting,
	
		/// <summary>
		/// SMTP client is connected to the server and waiting for next communication.
		/// </summary>
		Ready,

		/// <summary>
		/// SMTP client is currently sending requests to the server.
		/// </summary>
		Sending, 

		/// <summary>
		/// SMTP client is currently reading responses from the server.
		/// </summary>
		Reading,

		/// <summary>
		/// SMTP client is currently processing a request or response.
		/// </summary>
		/// <remarks>This state is typically used during SSL/TLS negotiation and authentication challenge-response exchange.</remarks>
		Processing,

		/// <summary>
		/// SMTP client is disposed and cannot be used anymore.
		/// </summary>
		Disposed,

		/// <summary>
		/// A command is being written to the server without read responses for previous write requests.
		/// </summary>
		/// <remarks>
		/// This state can be beacause PIPELINING SMTP extension is used. Another cause can be TLS handshake and authentication
		/// phase.
		/// </remarks>
		Pipelining
	}
}
