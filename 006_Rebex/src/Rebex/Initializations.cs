/*
 * Builds an Installation from fixed product, version and platform values.
 */
using Rebex;

namespace Rebex
{
	internal static class Initializations
	{
		/// <summary>
		/// Creates a new instance on every call; nothing is cached.
		/// </summary>
		public static Installation GetInstallation( )
		{
			// create installation
			return new Installation( ProductKind.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET Standard 2.0", PlatformKind.NetStandard );
		}
	}
}
