/*
 * An exception that carries a WebSocket close status with its message; the status is set only
 * through the constructor, so it cannot change afterwards.
 */
using System;
using Rebex.Net;

namespace jikdl
{
	internal class WebSocketCloseException : Exception
	{
		private WebSocketCloseStatus closeStatus;
		public WebSocketCloseStatus CloseStatus
		{
			get { return this.closeStatus; }
			private set { this.closeStatus = value; }
		}

		public WebSocketCloseException(WebSocketCloseStatus closeStatus, string message) : base(message)
		{
			this.CloseStatus = closeStatus;
		}
	}
}
