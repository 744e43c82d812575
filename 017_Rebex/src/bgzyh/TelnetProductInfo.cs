/*
 * Builds a new Telnet product record from fixed constants per call.
 */
namespace bgzyh
{
	internal static class TelnetProductInfo
	{
		public static hozuu GetInfo()
		{
			return new hozuu(xfpsh.Telnet, "Telnet", 9448, "7.0.9448", ".NET Standard 2.0", weaba.Standard);
		}
	}
}
