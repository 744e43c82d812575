/*
 * Supplies one factory that builds a new vssdn each call, holding the WebSocket product's name,
 * build number, version text, framework label and release kind.
 */
namespace idwzl
{
	using Rebex;
	using Rebex.Net;

	// ===============================================================
	//  Internal stuff in idwzl namespace
	// ===============================================================

	internal static class ProductInfo
	{
		public static vssdn Create()
		{
			// The build number 9820 repeats the last part of "8.0.9820", so the two values change
			// together.
			return new vssdn(fhzbe.WebSocket, "WebSocket", 9820, "8.0.9820", ".NET Compact Framework 3.9", gklzx.Release);
		}
	}
}
