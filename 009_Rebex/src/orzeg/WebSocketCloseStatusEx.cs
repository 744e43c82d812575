using Rebex;
using Rebex.Net;

namespace orzeg
{
	/// Provides additional <see cref="Rebex.Net.WebSocketCloseStatus"/> values.
	internal static class WebSocketCloseStatusEx
	{
		/// Reserved status code.
		public const WebSocketCloseStatus reserved = (WebSocketCloseStatus)1004;
		/// Indicates that the application or remote endpoint was terminated abnormally.
		public const WebSocketCloseStatus abnormalClosure = (WebSocketCloseStatus)1006;
	}
}
