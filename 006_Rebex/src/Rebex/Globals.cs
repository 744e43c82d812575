using System;

namespace Rebex
{
	/// <summary>
	/// Provides access to global (AppDomain-level) Rebex assembly information.
	/// </summary>
	internal static class Globals
	{
		/// <summary>
		/// Gets global assembly information.
		/// </summary>
		/// <returns>Information about the current Rebex assembly.</returns>
		public static AssemblyInfo GetAssemblyInfo()
		{
			// Each call builds a new AssemblyInfo from fixed values, so no shared instance is
			// kept; the build number 9313 matches the last part of the version string "7.0.9313".
			return new AssemblyInfo(
				AssemblyProduct.FileTransfer,                   // product
				"FileTransfer",                                 // product name
				9313,                                           // build
				"7.0.9313",                                     // version
				".NET Core 3.1",                                // platform
				AssemblyFunctionality.Professional              // product edition
			);
		}
	}
}
