using Rebex;

namespace gejbz
{
	/// <summary>
	/// Methods for returning Rebex FileTransfer .NET Library version.
	/// </summary>
	static class LicenseVersion
	{
		/// <summary>
		/// Returns Rebex FileTransfer .NET Library version.
		/// </summary>
		public static fuoem GetVersion()
		{
			// Each call builds a new version object; the build number also appears inside the
			// version text.
			return new fuoem(rlofe.Ftp, "FileTransfer", 9709, "8.0.9709", ".NET 6", etmtf.NetCore3);
		}
	}
}
