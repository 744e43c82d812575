/*
 * Each call returns a new lpbze built only from fixed constant arguments for the WebSocket
 * component.
 */
using System.Security.Cryptography.X509Certificates;
using Rebex;

namespace rennorex
{
	internal static class WebSocketProductInfo
	{
		public static lpbze Create()
		{
			return new lpbze(gtysq.WebSocket, "WebSocket", 8813, "R5.15", ".NET Compact Framework 3.5", scrcs.Standard);
		}
	}
}
