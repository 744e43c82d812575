/*
 * Builds, on each call, a new fixed record naming the Telnet product and its build number 9391.
 */
using Rebex;

namespace piiqy
{
	internal static class ProductInfoProvider
	{
		public static gebfo GetProductInfo()
		{
			return new gebfo(fxaqv.Telnet, "Telnet", 9391, "7.0.9391", ".NET Standard 2.0", ltabb.OpenSource);
		}
	}
}
