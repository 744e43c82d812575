/*
 * Exception carrying a WebSocket close status beside its message; only the constructor sets the
 * status.
 */
using System;
using Rebex.Net;

internal class WebSocketCloseException : Exception
{
	public WebSocketCloseStatus CloseStatus { get; private set; }

	public WebSocketCloseException(WebSocketCloseStatus closeStatus, string message)
		: base(message)
	{
		CloseStatus = closeStatus;
	}
}
