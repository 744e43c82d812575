/*
 * Builds a fresh description record of constant Telnet product values on each call.
 */
namespace jikdl
{
	internal static class TelnetProductInfo
	{
		public static rqxyk GetInfo()
		{
			return new rqxyk(
				(ehzha)8192, 
				"Telnet", 
				8813, 
				"R5.15", 
				".NET Compact Framework 3.9", 
				(oezkk)1);
		}
	}
}
