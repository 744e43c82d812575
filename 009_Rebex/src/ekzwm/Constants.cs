/*
 * Holds two WebSocket close status values, cast from raw integers into the close-status enum.
 */
using Rebex.Net;

namespace ekzwm {
	/// <summary>
	/// Common constants.
	/// </summary>
	static class Constants {
		public const WebSocketCloseStatus ReservedStatus = (WebSocketCloseStatus)1004;
		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}
}
