/*
 * Exposes RFC 6455 close codes 1004 and 1006 as WebSocketCloseStatus constants through casts.
 */
using Rebex.Net;

namespace tvlvc
{
	internal static class ExtraCloseStatus
	{
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;

		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}
}
