/*
 * Each GetInfo call returns a new DF filled with fixed Telnet product details.
 */
namespace Rebex
{
	internal static class TelnetProductInfo
	{

		public static DF GetInfo()
		{
			return new DF(TF.Telnet,"Telnet", 6426, "2017 R4.1",
				".NET 4.0-4.7", LF.None);
		}

	}
}
