/*
 * Returns a new singu object describing the Telnet product on each call.
 */
using Rebex;

namespace cxejl
{
	internal static class ProductInfo
	{
		public static singu GetInfo()
		{
			return new singu(ahsui.hkqp, "Telnet", 8581, "7.0.8581", ".NET 7.0", gmsgz.xppdz);
		}
	}
}
