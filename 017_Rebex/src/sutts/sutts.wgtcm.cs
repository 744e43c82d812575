/*
 * Returns a fixed record describing this Telnet build for the Compact Framework.
 */
namespace sutts
{
	static class AssemblyVersionInfo
	{
		public static rfntv Create()
		{
			return new rfntv(wgmxq.Telnet, "Telnet", 9797, "8.0.9797", ".NET Compact Framework 3.5", oxype.CompactFramework);
		}
	}
}
