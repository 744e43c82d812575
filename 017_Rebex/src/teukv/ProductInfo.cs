/*
 * Builds a fixed fezjj record holding the Telnet name, version and framework.
 */
namespace teukv
{
	static internal class ProductInfo
	{
		public static fezjj GetInfo()
		{
			return new fezjj((zmfwi)8192, "Telnet", 9391, "7.0.9391", ".NET Framework 4.6-4.8", (jtqzx)1);
		}
	}
}
