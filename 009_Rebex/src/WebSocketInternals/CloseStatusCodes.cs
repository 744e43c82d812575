/*
 * Gives names to the WebSocket close status values 1004 and 1006 by casting those integers to
 * Rebex.Net.WebSocketCloseStatus.
 */
using Rebex;

namespace WebSocketInternals
{
	internal static class CloseStatusCodes
	{
		public const Rebex.Net.WebSocketCloseStatus Reserved = (Rebex.Net.WebSocketCloseStatus)1004;
		public const Rebex.Net.WebSocketCloseStatus AbnormalClosure = (Rebex.Net.WebSocketCloseStatus)1006;
	}
}
