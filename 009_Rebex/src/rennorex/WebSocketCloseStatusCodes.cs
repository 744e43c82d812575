/*
 * WebSocket close codes from the protocol, cast from their raw numbers.
 */
using Rebex.Net;

namespace rennorex
{
	internal static class WebSocketCloseStatusCodes
	{
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;
		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}
}
