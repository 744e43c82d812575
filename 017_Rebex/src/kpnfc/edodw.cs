/*
 * Returns a new zlvuk built from fixed, Telnet-labelled arguments on every call.
 */
using Rebex;

namespace kpnfc
{
	internal static class edodw
	{
		public static Rebex.zlvuk xfuki()
		{
			return new Rebex.zlvuk((Rebex.hrzgw)8192, "Telnet", 9649, "7.0.9649", ".NET 9", (Rebex.yvkdu)1);
		}
	}
}
