/*
 * Gives names to close status codes 1004 and 1006 by casting numbers to WebSocketCloseStatus.
 */
namespace Rebex.Net
{
	internal static class WebSocketCloseStatusKeyWords
	{
		public const WebSocketCloseStatus ExtensionRequired = (WebSocketCloseStatus)1004;

		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}
}
