/*
 * Carries one parsed message to handlers of a received-message event; only internal code creates
 * it.
 */
using System;

namespace Rebex.Net
{
	/// <summary>
	///	Event arguments for the message received event.
	/// </summary>
	public class MessageReceivedEventArgs: EventArgs
	{
		readonly SyslogMessage message;

		/// <summary>
		/// Syslog message.
		/// </summary>
		/// <remarks>
		///	This is a parsed log message.
		/// </remarks>
		public SyslogMessage Message => message;

		/// <summary>
		/// Initializes a new instance of the <see cref="MessageReceivedEventArgs"/> class.
		/// </summary>
		/// <param name="message">Received message.</param>
		internal MessageReceivedEventArgs(SyslogMessage message)
		{
			// The reference is stored as given and is never replaced, so handlers see the same
			// object.
			this.message = message;
		}
	}
}
