/*
 * Exception that carries the WebSocket close status to report, set once at construction, next to
 * its message text.
 */
using System;
using Rebex.Net;
using System.Runtime.Versioning;
using System.Security.Cryptography;

namespace rennorex
{
	internal class WebSocketCloseException : Exception
	{
		public WebSocketCloseStatus CloseStatus { get; private set; }

		public WebSocketCloseException(WebSocketCloseStatus closeStatus, string message)
			: base(message)
		{
			this.CloseStatus = closeStatus;
		}
	}
}
