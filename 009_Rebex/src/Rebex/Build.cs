/*
 * Describes this WebSocket assembly build through one AssemblyInfo value, flagged as licensed.
 */
namespace Rebex
{
	using Rebex.Net;
	using Rebex.Security;

	internal static class Build
	{
		public static AssemblyInfo GetInfo()
		{
			// Each call builds a fresh instance.
			return new AssemblyInfo(
				Assembly.MB_WEBSOCKET,
				"WebSocket",
				9272,
				"R5.18",
				".NET Compact Framework 3.9",
				AssemblyFlags.IsLicensed
			);
		}
	}
}
