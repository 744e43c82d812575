using Rebex.Net;

namespace ndnmx
{
	/// <summary>
	/// WebSocket: Close status codes that are otherwise internal.
	/// </summary>
	internal static class WebSocketCodes
	{
		/// <summary>
		/// Per the WebSocket protocol, 1004 is reserved and 1006 is never sent in a close frame.
		/// </summary>
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;
		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}
}
