using Rebex;
using Rebex.Net;

namespace xdati
{
	// This class contains information about the product and its build.
	internal static class BuildInfo
	{
		/// <summary>
		/// Returns a new instance on every call, describing the Telnet product at build 9561 as a
		/// release build.
		/// </summary>
		public static ohszg GetProductInfo()
		{
			return new ohszg(itrgg.Telnet, "Telnet", 9561, "7.0.9561", ".NET Framework 3.5 SP1", unudj.Release);
		}
	}
}
