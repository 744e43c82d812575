/*
 * Returns a fixed product record naming Telnet, its version and target framework.
 */
namespace telretro
{
	static class ProductInfo
	{
		public static tkgbs Create()
		{
			return new tkgbs(hvkfa.Telnet, "Telnet", 9673, "8.0.9673", ".NET Framework 3.5 SP1", euwhf.Net35);
		}
	}
}
