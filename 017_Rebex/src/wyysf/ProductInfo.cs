/*
 * Returns a new descriptor of constant Telnet product values on each call.
 */
using Rebex;
using wegltq;

namespace wyysf
{
	internal static class ProductInfo
	{
		public static evxek Create()
		{
			return new evxek((zrppy)8192, "Telnet", 9561, "7.0.9561", ".NET Standard 2.0", (ruhjx)1);
		}
	}
}
