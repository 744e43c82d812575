/*
 * Returns a fixed Telnet product descriptor holding its name, build number, version string, target
 * framework and edition.
 */
namespace tvjhw
{

	internal static class ProductInfo
	{

		public static Rebex.ayqdi GetProductInfo()
		{
			return new Rebex.ayqdi(Rebex.lmfms.Telnet, "Telnet", 9048, "7.0.9048", ".NET 5.0", Rebex.zvdhp.Professional);
		}

	}

}
