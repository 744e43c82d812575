// ReSharper disable InconsistentNaming
// ReSharper disable ArrangeThisQualifier
// ReSharper disable CanExtractXamlLocalizableStringCSharp
#pragma warning disable 169

namespace Rebex.Net
{
	/// <summary>
	/// Close status codes that are not part of the public <see cref="WebSocketCloseStatus"/> members.
	/// </summary>
	internal static class WebSocketCloseStatusCodes
	{
		/// <summary>
		/// Reserved close code (see RFC 6455).
		/// </summary>
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;

		/// <summary>
		/// Connection was closed abnormally without a close frame (see RFC 6455).
		/// </summary>
		public const WebSocketCloseStatus Abnormal = (WebSocketCloseStatus)1006;
	}
}
