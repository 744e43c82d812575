/*
 * Builds the descriptor for the Tls module, version 8.0.9797 targeting .NET 9.
 */
using Rebex;
using Rebex.Net;

namespace jidgw;

internal static class TlsModuleInfo
{
	public static efsmf GetInfo()
	{
		return new efsmf((gblvt)33554432, "Tls", 9797, "8.0.9797", ".NET 9", (rtdui)1);
	}
}
