/*
 * Returns a fixed product record for Telnet, build 8943, targeting .NET Framework 4.0-4.8.
 */
namespace rudkg
{
	internal static class TelnetProductInfo
	{
		public static dclel Create()
		{
			return new dclel(fjvyg.Telnet, "Telnet", 8943, "7.0.8943", ".NET Framework 4.0-4.8", chfvy.Net40);
		}
	}
}
