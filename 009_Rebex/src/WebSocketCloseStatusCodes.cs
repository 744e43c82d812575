/*
 * Names two close status codes by casting raw numbers to WebSocketCloseStatus.
 */
using Rebex.Net;

internal static class WebSocketCloseStatusCodes
{
	public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;

	public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
}
