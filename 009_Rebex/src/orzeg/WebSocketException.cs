using System;
using System.Security.Permissions;
using Rebex.Security;
using Rebex.Net;

namespace orzeg
{
	/// WebSocket exception.
	internal class WebSocketException : Exception
	{
		private WebSocketCloseStatus closeStatus;

		/// Gets an appropriate <see cref='Rebex.Net.WebSocketCloseStatus'/> value
		/// which could be used in the case the exception occurred during a continuation of the server WebSocket upgrade.
		public WebSocketCloseStatus CloseStatus {
			get { return closeStatus; }
			// The setter is private, so the status is fixed once the constructor assigns it.
			private set { closeStatus = value; }
		}

		/// <summary>
		/// The status is supplied together with the message so a caller can close the connection
		/// with a matching code.
		/// </summary>
		public WebSocketException(
			WebSocketCloseStatus newStatus,
			string message)
			: base(message)
		{
			CloseStatus = newStatus;
		}
	}
}
