using System;
using Rebex.Net;

namespace ndnmx
{
	/// <summary>
	/// WebSocket: An exception that allows transfer of close status across late layers.
	/// </summary>
	internal class WebSocketCloseException : Exception
	{
		private WebSocketCloseStatus closeStatus;

		/// <summary>
		/// Close status used when closing the connection.
		/// </summary>
		public WebSocketCloseStatus CloseStatus
		{
			get { return this.closeStatus; }
			// Set only by the constructor, so the status never changes after construction.
			private set { this.closeStatus = value; }
		}

		/// <summary>
		/// Creates a new instance of the <see cref="WebSocketCloseException"/> class.
		/// </summary>
		public WebSocketCloseException(WebSocketCloseStatus closeStatus, string message)
			: base(message)
		{
			// Catching layers read this status, not the message, to decide how to close.
			this.CloseStatus = closeStatus;
		}
	}
}
