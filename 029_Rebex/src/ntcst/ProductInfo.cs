/*
 * Returns a new mzmol filled with fixed product values: name, build number, version text and
 * platform.
 */
using System.Net.Sockets;
using Rebex;
using Rebex.Security.Certificates;

namespace ntcst
{
	internal static class ProductInfo
	{
		public static mzmol Create()
		{
			return new mzmol((vbmcf)128, "Networking", 9798, "8.0.9798", ".NET 8", (stjjm)0);
		}
	}
}
