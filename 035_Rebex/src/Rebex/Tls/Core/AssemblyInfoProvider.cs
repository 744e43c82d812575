using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Tls.Core;

/// <summary>
/// Supplies the product identity reported by this assembly; the version number and build string are
/// given separately and are not derived from each other.
/// </summary>
static class AssemblyInfoProvider {
	/// <summary>
	/// Gets the <see cref="AssemblyInfo"/>.
	/// </summary>
	public static AssemblyInfo GetAssemblyInfo() {
		return new AssemblyInfo(
			ProductId.Tls,
			"Tls", // product name
			9797, // product version
			"8.0.9797", // product build
			".NET Framework 2.0-3.5", // platform
			ReleaseType.Release
			);
	}
}
