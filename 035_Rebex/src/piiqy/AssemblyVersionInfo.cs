/*
 * Supplies a fixed gebfo for the Tls component: build 9391, version 7.0.9391, target .NET Standard
 * 2.0.
 */
using System.Net.Sockets;
using System.Security.Cryptography;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace piiqy
{
	internal static class AssemblyVersionInfo
	{
		public static gebfo Create()
		{
			return new gebfo(fxaqv.ewehp, "Tls", 9391, "7.0.9391", ".NET Standard 2.0", ltabb.iptaf);
		}
	}
}
