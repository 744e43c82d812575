using Rebex.Net;

namespace WebSocketHelpers
{
	/// <summary>
	/// Special close status codes used in this implementation.
	/// </summary>
	internal static class WebSocketCloseStatusExtra
	{
		/// <summary>
		/// Reserved close status code.
		/// </summary>
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;

		/// <summary>
		/// The connection was closed abnormally (that is, with no close frame being
		/// sent) when a status code is expected.
		/// </summary>
		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}
}
