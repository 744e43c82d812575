using Rebex.Common;

namespace Rebex.FileTransfer
{
	/// <exclude />
	/// <summary>Provides information about the licensed component.</summary>
	internal static class ComponentLicenseInfo
	{
		/// <summary>Gets information about the licensed component.</summary>
		/// <returns>Information about the licensed component.</returns>
		public static bhxsn GetComponentInfo()
		{
			// The build number 9448 must match the last part of the version text "7.0.9448";
			// update both together.
			return new bhxsn(cbefo.wkumn, "FileTransfer", 9448, "7.0.9448", ".NET 8", jafwr.bfvkd);
		}
	}
}
