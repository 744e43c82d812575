/*
 * Builds a fixed product record: WebSocket, build 9673, version 8.0.9673, Release.
 */
namespace tvlvc
{
	internal static class BuildInfo
	{
		public static zukxd GetProductInfo()
		{
			return new zukxd(hvuql.WebSocket, "WebSocket", 9673, "8.0.9673", ".NET Compact Framework 3.5", yedyh.Release);
		}
	}
}
