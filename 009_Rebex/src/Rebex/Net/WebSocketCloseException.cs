namespace Rebex.Net
{
	using System;

	/// <summary>
	/// Represents an exception which is associated with a WebSocket close status.
	/// </summary>
	internal class WebSocketCloseException : Exception
	{
		private WebSocketCloseStatus status;

		/// <exclude/>
		public WebSocketCloseStatus Status
		{
			get { return this.status; }
			// The setter is private, so the status is set once in the constructor and never
			// changes afterwards.
			private set { this.status = value; }
		}

		/// <exclude/>
		public WebSocketCloseException(WebSocketCloseStatus status, string message)
			: base(message)
		{
			// No range check, so codes outside the named enum members are also kept.
			this.Status = status;
		}
	}
}
