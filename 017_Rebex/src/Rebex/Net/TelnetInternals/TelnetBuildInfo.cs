using Rebex;

namespace Rebex.Net.TelnetInternals
{
	/// <summary>
	/// Provides build information about Rebex Telnet for .NET.
	/// </summary>
	internal static class TelnetBuildInfo
	{
		/// <summary>
		/// Build number 9313 must match the last part of the version string "7.0.9313".
		/// </summary>
		public static BuildInfo GetBuildInfo() => new BuildInfo(
			BuildOrigin.Telnet, "Telnet",
			9313, "7.0.9313", ".NET Framework 4.0-4.8", BuildFlags.Dll
		);
	}
}
