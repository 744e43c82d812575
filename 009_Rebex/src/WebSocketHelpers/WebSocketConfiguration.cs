/*
 * Builds the WebSocket product configuration for Windows CE on .NET Compact Framework 3.5 through
 * one static factory method.
 */
using System.Net.Sockets;
using Rebex;

namespace WebSocketHelpers
{
	internal static class WebSocketConfiguration
	{
		// Gets configuration information for Rebex.WebSocket.
		public static ProductConfiguration GetConfiguration()
		{
			return new ProductConfiguration(
				ProductFlags.WebSocket,
				"WebSocket",
				7733,
				"R5.1", // 4 char
				".NET Compact Framework 3.5",
				ProductPlatforms.WindowsCE);
		}
	}
}
