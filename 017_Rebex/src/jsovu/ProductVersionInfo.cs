/*
 * Returns a fixed version record for the Telnet product build, with each call constructing a new
 * one.
 */
namespace jsovu
{
	internal static class ProductVersionInfo
	{
		public static oepwk Create()
		{
			return new oepwk((jwsea)8192, "Telnet", 9391, "7.0.9391", ".NET 5", (lraas)1);
		}
	}
}
