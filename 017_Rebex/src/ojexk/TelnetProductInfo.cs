/*
 * Creates a new rccjg product descriptor on each call: Telnet, build 9048, version "7.0.9048", for
 * .NET Framework 4.0-4.8.
 */
namespace ojexk
{
	using System.Runtime.CompilerServices;
	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Terminal;

	internal static class TelnetProductInfo
	{
		public static Rebex.rccjg Create() { return new Rebex.rccjg( (Rebex.ceaon) 8192, "Telnet", 9048, "7.0.9048", ".NET Framework 4.0-4.8", (Rebex.sbwgp) 1); }
	}
}
