/*
 * Supplies a fixed product descriptor for the Telnet component through a single factory method.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using Rebex;
using Rebex.IO;
using Rebex.Net;
namespace jmfbx
{
	internal static class TelnetProductInfo
	{
		public static ovtea Create()
		{
			// Concatenation yields the platform label ".NET 10".
			return new ovtea(epccd.Telnet, "Telnet", 9820, "8.0.9820", "." + "NET " + 10, mskic.NetCore);
		}
	}
}
