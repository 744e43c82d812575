/*
 * Exception that carries a WebSocket close status with its message; the status is fixed at
 * construction.
 */
using System;
using Rebex.Net;

namespace WebSocketHelpers
{
	internal class WebSocketException : Exception
	{
		public WebSocketCloseStatus CloseStatus { get; private set; }


		public WebSocketException(WebSocketCloseStatus closeStatus, string message)
			: base(message)
		{
			CloseStatus = closeStatus;
		}
	}
}
