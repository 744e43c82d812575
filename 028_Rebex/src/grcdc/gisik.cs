using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;

namespace grcdc
{
	/// <summary>
	/// Details about the server.
	/// Managed so it can display its name, version, features etc.
	/// </summary>
	static class gisik
	{
		/// <summary>
		/// Builds the fixed product details on every call, and the build number is a literal that
		/// is not read from the assembly.
		/// </summary>
		public static aqrve wdtnq()
		{
			return new aqrve(
				flekr.slaip,						// type
				cf.cu(30894),										// name
				9278,												// build
				cf.cu(30899),										// year
				cf.cu(30906),										// developers
				lfrvz.gbdlu										// license
			);
		}
	}
}
