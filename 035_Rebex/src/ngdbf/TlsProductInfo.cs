using Rebex;

namespace ngdbf
{
	/// <summary>
	/// Provides information about Rebex Tls.
	/// </summary>
	internal static class TlsProductInfo
	{
		public static pmluf GetProductInfo()
		{
			// The build number and the version string are kept separately, so a version bump has
			// to update both together.
			return (new pmluf(mwmep.ProductTls, "Tls", 9083, "7.0.9083", ".NET Framework 3.5 SP1", cppvq.Release));
		}
	}
}
