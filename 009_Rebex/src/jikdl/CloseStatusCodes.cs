/*
 * Gives names to close codes 1004 and 1006 by casting integers to WebSocketCloseStatus.
 */
using Rebex.Net;

namespace jikdl
{
	internal static class CloseStatusCodes
	{
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;
		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}
}
