namespace ndnmx
{
	/// <summary>
	/// .NET CompactFramework edition library information.
	/// </summary>
	internal static class Library
	{
		public static wufeu GetInfo()
		{
			// Edition details are fixed values returned on every call, never read at runtime.
			return new wufeu(jvzex.hiahc, "WebSocket", 9050, "R5.17", ".NET Compact Framework 3.9", gbvfc.erwgo);
		}
	}
}
